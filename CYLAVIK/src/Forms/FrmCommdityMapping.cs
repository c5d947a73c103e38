/*
 * Lets the user move the current return's commodity lines from old commodity records (IDs 1 to
 * 2756) to new ones (IDs 2757 or above, or below zero). On load the grid is built with one combo
 * for the old commodity and one for the new, then filled from tblcommoditydetails for the return
 * that the Program fields select. Picking a new commodity fills in its HSN code and sets a flag in
 * the hidden EditID column. Any cell change enables the update button, which rewrites cCommID for
 * each flagged row and then disables itself.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    public partial class FrmCommdityMapping : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Shared by the design, fill and update steps. In CmdUpdate_Click, g and g1 point to this
        /// same object rather than to new connections.
        /// </summary>
        DbConnection Con = new DbConnection();
        public FrmCommdityMapping()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepares a value for a single-quoted SQL literal by doubling backslashes and single
        /// quotes, so O'Neil becomes O''Neil and a\b becomes a\\b. A null value becomes an empty
        /// string through Convert.ToString.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private void FrmCommdityMapping_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

            DesignCommodity(GrdMapCommodity);

            FillComm();
            // Disabled after FillComm because filling the grid raises CellValueChanged, which
            // would otherwise leave the button enabled with nothing edited.
            CmdUpdate.Enabled = false;
        }
        /// <summary>
        /// Column indexes are 0 Unid (hidden), 1 Sr.No., 2 old commodity, 3 Rate, 4 Add.Rate, 5 old
        /// HSN, 6 new commodity, 7 new HSN and 8 EditID (hidden). The other methods reach cells by
        /// these indexes.
        /// </summary>
        public void DesignCommodity(DataGridView dataGridView1)
        {
            ClsCommon org = new ClsCommon();

            ClsAuditReport objClsAuditReport = new ClsAuditReport();

            DataTable dt = new DataTable();
            DataTable dt1 = new DataTable();
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();
            ClsCommon.AddColumnText(dataGridView1, "Unid");

            ClsCommon.AddColumnText(dataGridView1, "Sr.No.");
            // The old commodity range is nRecID 1 to 2756. Entries named Other get their code
            // appended so they stay distinct in the combo, which stores nRecID as its value.
            dt = (Con.Execute("Select if(cName='Other',concat(cName,' - ',cCode),cName)as `Name` ,nRecID as `Comm` from tblcommoditymaster where ( nRecID >0 and nRecID <=2756)    order by cName", "tblcommoditymaster"));
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Commodity(Old)", dt, "Name", "Comm");
            ClsCommon.AddColumnText(dataGridView1, "Rate");
            ClsCommon.AddColumnText(dataGridView1, "Add.Rate");
            ClsCommon.AddColumnText(dataGridView1, "HSN Code/Code No.", 10);

            // The new commodities are the other range: nRecID of 2757 or more, or below zero.
            dt1 = (Con.Execute("Select if(cName='Other',concat(cName,' - ',cCode),cName)as `Name` ,nRecID as `Comm` from tblcommoditymaster where  (nRecID >=2757 or nRecID <0)  order by cName", "tblcommoditymaster"));
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Commodity(New)", dt1, "Name", "Comm");
            ClsCommon.AddColumnText(dataGridView1, "HSN Code/Code No.", 10);
            
            ClsCommon.AddColumnText(dataGridView1, "EditID", 2);

            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[8].Visible = false;

            // Widths are fractions of the grid width, so a 1000-pixel grid gives Sr.No. 70 pixels
            // and the new commodity column 500. Column 2 is then switched to Fill with a 100-pixel
            // minimum.
            dataGridView1.Columns[1].Width = Convert.ToInt16(0.07 * dataGridView1.Width);
            
            dataGridView1.Columns[2].Width = Convert.ToInt16(0.35 * dataGridView1.Width);
            dataGridView1.Columns[3].Width = Convert.ToInt16(0.07 * dataGridView1.Width);
            dataGridView1.Columns[4].Width = Convert.ToInt16(0.09 * dataGridView1.Width);
            dataGridView1.Columns[5].Width = Convert.ToInt16(0.12 * dataGridView1.Width);

            dataGridView1.Columns[6].Width = Convert.ToInt16(0.5 * dataGridView1.Width);

            dataGridView1.Columns[7].Width = Convert.ToInt16(0.12 * dataGridView1.Width);
            dataGridView1.Columns[8].Width = Convert.ToInt16(0.1 * dataGridView1.Width);
    

            dataGridView1.Columns[1].ReadOnly = true;

            // With columns 1 to 5 and 7 locked, the new commodity combo in column 6 is the only
            // column meant for editing.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 2, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 4, true);
            ClsCommon.GrdReadOnlyCol(dataGridView1, 5, true);
          
            ClsCommon.GrdReadOnlyCol(dataGridView1, 7, true);

            dataGridView1.Columns[2].MinimumWidth = 100;
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            ClsCommon.SetNonSort(GrdMapCommodity);
            ClsCommon.SetFontBold(GrdMapCommodity, DataGridViewContentAlignment.MiddleCenter);
            // FillComm runs next on load and removes this blank row with its Rows.Clear.
            dataGridView1.Rows.Add(1);
         
        }

        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Once a new commodity is chosen in column 6, looks up that record's cCode by the nRecID
        /// the combo holds and shows it as the new HSN code.
        /// </summary>
        private void GrdMapCommodity_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection t = new DbConnection();
            string str = "";




            if (e.ColumnIndex == 6)
            {
                if (e.RowIndex != -1)
                {
                    if (Convert.ToString(GrdMapCommodity[6, e.RowIndex].Value) != "")
                    {
                        str = t.ExecuteResult("Select cCode From  tblcommoditymaster Where nRecId ='" + SqlText(GrdMapCommodity[6, e.RowIndex].Value) + "'");
                        GrdMapCommodity[7, e.RowIndex].Value = str;
                    }
                }

            }
            // Flags the row so CmdUpdate_Click will save it. This runs whichever column finished
            // editing.
            GrdMapCommodity[8, e.RowIndex].Value = "1";

        }

        /// <summary>
        /// Loads the return's detail lines that still carry an old commodity ID, one grid row per
        /// record in nRecid order.
        /// </summary>
        private void FillComm()
        {
            DataTable dt = new DataTable();

            // Resets the user variable that the next query increments to build the Sr column.
            Con.Execute("select @a :=0");

            GrdMapCommodity.Rows.Clear();

            dt = Con.Execute("Select TBL.nRecID,@a :=@a+1 as `Sr`,TBL.cCommId as `Comm`,TBL.cRate as `cRate`,TBL.cAddRate as `cAddRate`,MAS.cCode as `HSN` from tblcommoditydetails as TBL left join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where " + " TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and (TBL.cCommId >0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");


            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    GrdMapCommodity.Rows.Add(1);
                    GrdMapCommodity[0, i].Value = dt.Rows[i]["nRecID"];
                    GrdMapCommodity[1, i].Value = dt.Rows[i]["Sr"];
                    GrdMapCommodity[2, i].Value = dt.Rows[i]["Comm"];
                    GrdMapCommodity[3, i].Value = dt.Rows[i]["cRate"];
                    GrdMapCommodity[4, i].Value = dt.Rows[i]["cAddRate"];
                    GrdMapCommodity[5, i].Value = dt.Rows[i]["HSN"];
                }
            }
        }

        private void CmdUpdate_Click(object sender, EventArgs e)
        {
            // A row is written only if column 6 has a commodity and the EditID flag is 1.
            for (int r = 0; r < GrdMapCommodity.Rows.Count; r++)
            {
                if (Convert.ToString(GrdMapCommodity.Rows[r].Cells[6].Value) != "" && Convert.ToString(GrdMapCommodity.Rows[r].Cells[8].Value) == "1")
                {
                    DbConnection g = Con;

                    // Counts this return's detail rows that already carry the new commodity with
                    // the same rate and additional rate.
                    if (Convert.ToInt16(g.ExecuteResult("Select count(*) from tblcommoditydetails Where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and cCommID = '" + SqlText(GrdMapCommodity[6, r].Value) + "' and cRate = '" + SqlText(GrdMapCommodity[3, r].Value) + "' and  cAddRate = '" + SqlText(GrdMapCommodity[4, r].Value) + "' "))>0)
                    {
                        DbConnection g1 = Con;
                        // The WHERE clause matches the old commodity from column 2 together with
                        // rate and additional rate. Every line of the return with that combination
                        // moves to the new commodity, not just the record whose ID is in column 0.
                        g1.Execute("update  tblcommoditydetails  set  cCommID = '" + SqlText(GrdMapCommodity[6, r].Value) + "' Where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and cCommID = '" + SqlText(GrdMapCommodity[2, r].Value) + "' and cRate = '" + SqlText(GrdMapCommodity[3, r].Value) + "' and  cAddRate = '" + SqlText(GrdMapCommodity[4, r].Value) + "' ");
                    }
                    else
                    {
                        DbConnection g1 = Con;
                        g1.Execute("update  tblcommoditydetails  set  cCommID = '" + SqlText(GrdMapCommodity[6, r].Value) + "' Where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + " and cCommID = '" + SqlText(GrdMapCommodity[2, r].Value) + "' and cRate = '" + SqlText(GrdMapCommodity[3, r].Value) + "' and  cAddRate = '" + SqlText(GrdMapCommodity[4, r].Value) + "' ");


                    }
                }
            }
            // The button stays disabled until the next edit raises CellValueChanged.
            CmdUpdate.Enabled = false;
        }

        private void GrdMapCommodity_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            CmdUpdate.Enabled = true;
        }
    }
}
