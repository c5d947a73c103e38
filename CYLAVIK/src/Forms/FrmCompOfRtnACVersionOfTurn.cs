/*
 * Keeps monthly turnover and purchase figures as reported in a return beside the same figures from
 * the books, shows the difference for each pair, and stores the rows in tblcomparision under the
 * current Program.nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID. On load, both grids get
 * their columns, FillGrd reads the saved rows back, and TotFllGrid sums them into the one-row
 * GrdTotal. Each cell edit recomputes that row's difference, marks the row in hidden column 16 and
 * refreshes the totals. CmdSave then rewrites only the marked rows. A delete click removes one row
 * at once, and cmdImport replaces all rows with monthly figures built from ClsPurchaseSale,
 * ClsConFormXXVI and direct queries.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Linq;
namespace CYLAVIK.Forms
{
  /// <summary>
  /// Every handler reads GrdCompOfRtn columns by index. Column 0 is the hidden record id, 1 the
  /// serial number and 2 the month. Then come four groups of return, book and difference at 3-5,
  /// 6-8, 9-11 and 12-14. Column 15 is the delete button and 16 the hidden edit flag. Adding or
  /// reordering columns in DsgnComOfRtn shifts all of these indexes.
  /// </summary>
  public class FrmCompOfRtnACVersionOfTurn : Form
  {
    private GroupBox groupBox1;
    private DataGridView GrdCompOfRtn;
    private Button CmdExit;
    private Button CmdSave;
    private Button cmdImport;
    private DataGridView GrdTotal;

    /// <summary>
    /// This one connection helper runs every query and statement on the form.
    /// </summary>
    private DbConnection Con = new DbConnection();
    /// <summary>
    /// Holds the record id of the row CmdSave is writing; only CmdSave sets or reads it.
    /// </summary>
    private string nMaxid = "";
    private System.ComponentModel.IContainer components = null;

    public FrmCompOfRtnACVersionOfTurn()
    {
      this.InitializeComponent();
    }

    /// <summary>
    /// Rebuilds the grid from nothing by clearing both rows and columns, so it must run before
    /// FillGrd, never after it.
    /// </summary>
    public void DsgnComOfRtn(DataGridView GrdCompOfRtn)
    {
      System.Data.DataTable tblListFill = new System.Data.DataTable();
      GrdCompOfRtn.RowHeadersVisible = false;
      GrdCompOfRtn.ColumnHeadersVisible = true;
      GrdCompOfRtn.Rows.Clear();
      GrdCompOfRtn.Columns.Clear();
      ClsCommon.AddColumnText(GrdCompOfRtn, "Unid");
      ClsCommon.AddColumnText(GrdCompOfRtn, "Sr.No");
      // The month choices are the tbllistfill 'Period' rows with nID 1 to 12. Both display and
      // value member are the name, so the cMonth that is saved is the name text, not the nID.
      tblListFill = Con.Execute("Select cName  as `Name` , nID   from tbllistfill Where cType ='Period' and nID between 1 and 12", "tbllistfill");
      ClsCommon.AddColumnCombo(GrdCompOfRtn, "Month*", tblListFill, "Name", "Name");
      ClsCommon.AddColumnText(GrdCompOfRtn, "GTO As Per Return",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "GTO As Per Book",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "GTO Difference");
      ClsCommon.AddColumnText(GrdCompOfRtn, "NTO As Per Return",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "NTO As Per Book",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "NTO Difference");
      ClsCommon.AddColumnText(GrdCompOfRtn, "GPTO As Per Return");
      ClsCommon.AddColumnText(GrdCompOfRtn, "GPTO As Per Book",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "GPTO Difference");
      ClsCommon.AddColumnText(GrdCompOfRtn, "NPTO As Per Return");
      ClsCommon.AddColumnText(GrdCompOfRtn, "NPTO As Per Book",14);
      ClsCommon.AddColumnText(GrdCompOfRtn, "NPTO Difference",14);
      ClsCommon.AddColumnDelBtn(GrdCompOfRtn, "Delete");
      ClsCommon.AddColumnText(GrdCompOfRtn, "Edit");

      // Makes the serial number and the four difference columns read-only, since code fills them.
      ClsCommon.GrdReadOnlyCol(GrdCompOfRtn, 1, true);
      ClsCommon.GrdReadOnlyCol(GrdCompOfRtn, 5, true);
      ClsCommon.GrdReadOnlyCol(GrdCompOfRtn, 8, true);
      ClsCommon.GrdReadOnlyCol(GrdCompOfRtn, 11, true);
      ClsCommon.GrdReadOnlyCol(GrdCompOfRtn, 14, true);

      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 1, DataGridViewContentAlignment.MiddleCenter);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 3, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 4, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 5, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 6, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 7, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 8, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 9, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 10, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 11, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 12, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 13, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdCompOfRtn, 14, DataGridViewContentAlignment.MiddleRight);

      // The id and edit-flag columns are hidden but stay in the grid, because save and delete read
      // them.
      GrdCompOfRtn.Columns[0].Visible = false;
      GrdCompOfRtn.Columns[16].Visible = false;

      GrdCompOfRtn.Columns[0].Width = 50;
      GrdCompOfRtn.Columns[1].Width = 50;
      GrdCompOfRtn.Columns[2].Width = 65;
      GrdCompOfRtn.Columns[3].Width = 65;
      GrdCompOfRtn.Columns[4].Width = 65;
      GrdCompOfRtn.Columns[5].Width = 65;
      GrdCompOfRtn.Columns[6].Width = 65;
      GrdCompOfRtn.Columns[7].Width = 65;
      GrdCompOfRtn.Columns[8].Width = 65;
      GrdCompOfRtn.Columns[9].Width = 65;
      GrdCompOfRtn.Columns[10].Width = 65;
      GrdCompOfRtn.Columns[11].Width = 65;
      GrdCompOfRtn.Columns[12].Width = 65;
      GrdCompOfRtn.Columns[13].Width = 65;
      GrdCompOfRtn.Columns[14].Width = 65;
      GrdCompOfRtn.Columns[15].Width = 65;

      for (int i = 0; i < GrdCompOfRtn.Columns.Count; i++)
      {
        GrdCompOfRtn.Columns[i].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
      }

      // The month column takes up any spare width and never shrinks below 90.
      GrdCompOfRtn.Columns[2].MinimumWidth = 90;
      GrdCompOfRtn.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
      GrdCompOfRtn.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
      // The Import button shows only when Program.nPeriod is 17; DsgnComOfRtnT repeats the same
      // test.
      cmdImport.Visible = (Program.nPeriod == 17);
    }

    /// <summary>
    /// Builds one label column and twelve total columns. Total column c holds the sum of
    /// GrdCompOfRtn column c + 2, so column 1 sums column 3 and column 12 sums column 14.
    /// </summary>
    public void DsgnComOfRtnT(DataGridView GrdTotal)
    {
      System.Data.DataTable tblListFill = new System.Data.DataTable();
      GrdTotal.RowHeadersVisible = false;
      GrdTotal.ColumnHeadersVisible = false;
      GrdTotal.Rows.Clear();
      GrdTotal.Columns.Clear();
      GrdTotal.Columns.Add("", "");
      for (int i = 0; i < 12; i++)
      {
        GrdTotal.Columns.Add("", "");
      }

      // Row 0 already exists as the grid's new-row slot, because AllowUserToAddRows is left on.
      // TotFllGrid also writes only to row 0.
      GrdTotal[0, 0].Value = "Total";

      GrdTotal.Columns[0].Width = 135;
      GrdTotal.Columns[1].Width = 70;
      GrdTotal.Columns[2].Width = 70;
      GrdTotal.Columns[3].Width = 70;
      GrdTotal.Columns[4].Width = 70;
      GrdTotal.Columns[5].Width = 70;
      GrdTotal.Columns[6].Width = 70;
      GrdTotal.Columns[7].Width = 70;
      GrdTotal.Columns[8].Width = 70;
      GrdTotal.Columns[9].Width = 70;
      GrdTotal.Columns[10].Width = 75;
      GrdTotal.Columns[11].Width = 75;
      GrdTotal.Columns[12].Width = 75;

      // Makes the totals row read-only so typing cannot change it; only TotFllGrid writes there.
      ClsCommon.GrdReadOnlyRow(GrdTotal, 0, true);
      ClsCommon.GridAlignmentCol(GrdTotal, 1, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 2, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 3, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 4, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 5, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 6, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 7, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 8, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 9, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 10, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 11, DataGridViewContentAlignment.MiddleRight);
      ClsCommon.GridAlignmentCol(GrdTotal, 12, DataGridViewContentAlignment.MiddleRight);

      cmdImport.Visible = (Program.nPeriod == 17);
    }

    /// <summary>
    /// The order matters: FillGrd and TotFllGrid address cells by column index, so both grids need
    /// their columns first.
    /// </summary>
    private void FrmCompOfRtnACVersionOfTurn_Load(object sender, EventArgs e)
    {
      this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;

      this.DsgnComOfRtn(GrdCompOfRtn);
      this.DsgnComOfRtnT(GrdTotal);
      this.FillGrd();
      this.TotFllGrid();
    }

    /// <summary>
    /// Doubles each backslash and each single quote so a value can sit inside a quoted SQL literal.
    /// For example, O'Neil becomes O''Neil and a\b becomes a\\b. A null value becomes an empty
    /// string.
    /// </summary>
    private static string EscapeSql(object value)
    {
      return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
    }

    /// <summary>
    /// Saves each row whose column 16 reads "1" by deleting and then inserting it, keyed on nRecID
    /// within the current scope. Rows that were never edited are left as stored.
    /// </summary>
    private void CmdSave_Click(object sender, EventArgs e)
    {
      for (int j = 0; j < GrdCompOfRtn.Rows.Count; j++)
      {
        if (Convert.ToString(this.GrdCompOfRtn.Rows[j].Cells[16].Value) == "1")
        {
          // The delete runs first so that an edited row replaces its stored copy instead of adding
          // a second one.
          Con.Execute("Delete  From tblcomparision Where nCodeNo =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =" + Program.nOfficeID + " and nRecID=" + ClsCommon.val(Convert.ToString(this.GrdCompOfRtn[0, j].Value)) + "");
          // A row with an empty month is deleted but not inserted again, and its flag stays "1".
          if (Convert.ToString(GrdCompOfRtn[2, j].Value) != "")
          {
            if (Convert.ToString(GrdCompOfRtn[0, j].Value) == "")
            {
              // A new row gets MAX(nRecID) + 1 over all rows for this nCodeNo, whatever the year
              // or period, or 1 when there are none; for example, a maximum of 7 gives 8. Writing
              // the id back to column 0 lets a later save of the same row reuse it.
              GrdCompOfRtn[0, j].Value = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblcomparision Where nCodeNo =" + Program.nCodeNo);
            }

            nMaxid = GrdCompOfRtn[0, j].Value.ToString();

            // Only the return and book values are stored; FillGrd's query computes the differences
            // again.
            Con.Execute("INSERT INTO tblcomparision (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cMonth,nGTOR,nGTOB,nNTOR,nNTOB,nGPTOR,nGPTOB,nNPTOR,nNPTOB) values ( '" + EscapeSql(nMaxid) + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + ",'" + EscapeSql(GrdCompOfRtn[2, j].Value) + "','" + EscapeSql(GrdCompOfRtn[3, j].Value) + "','" + EscapeSql(GrdCompOfRtn[4, j].Value) + "','" + EscapeSql(GrdCompOfRtn[6, j].Value) + "','" + EscapeSql(GrdCompOfRtn[7, j].Value) + "', '" + EscapeSql(GrdCompOfRtn[9, j].Value) + "','" + EscapeSql(GrdCompOfRtn[10, j].Value) + "', '" + EscapeSql(GrdCompOfRtn[12, j].Value) + "', '" + EscapeSql(GrdCompOfRtn[13, j].Value) + "')");
            // Clears the flag so the next save skips this row until it is edited again.
            GrdCompOfRtn.Rows[j].Cells[16].Value = "0";
          }
        }
      }
    }

    private void CmdExit_Click(object sender, EventArgs e)
    {
      this.Close();
    }

    /// <summary>
    /// Renumbers column 1 whenever rows are added, which includes each Rows.Add in FillGrd.
    /// </summary>
    private void GrdCompOfRtn_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      ClsCommon.SetReIndex(GrdCompOfRtn, 1);
    }

    /// <summary>
    /// Sets the edit flag for a change to any column, the month included, so CmdSave will pick up
    /// the row.
    /// </summary>
    private void GrdCompOfRtn_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
      GrdCompOfRtn[16, e.RowIndex].Value = 1;

      if ((e.ColumnIndex == 3 || e.ColumnIndex == 4) && e.RowIndex >= 0)
      {
        // The difference is return minus book; for example, 1500 and 1200 give 300 in column 5.
        // The next three blocks follow the same pattern for columns 8, 11 and 14.
        GrdCompOfRtn[5, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdCompOfRtn[3, e.RowIndex].Value)) - ClsCommon.val(Convert.ToString(GrdCompOfRtn[4, e.RowIndex].Value).ToString());
      }

      if ((e.ColumnIndex == 6 || e.ColumnIndex == 7) && e.RowIndex >= 0)
      {
        GrdCompOfRtn[8, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdCompOfRtn[6, e.RowIndex].Value)) - ClsCommon.val(Convert.ToString(GrdCompOfRtn[7, e.RowIndex].Value).ToString());
      }

      if ((e.ColumnIndex == 9 || e.ColumnIndex == 10) && e.RowIndex >= 0)
      {
        GrdCompOfRtn[11, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdCompOfRtn[9, e.RowIndex].Value)) - ClsCommon.val(Convert.ToString(GrdCompOfRtn[10, e.RowIndex].Value).ToString());
      }

      if ((e.ColumnIndex == 12 || e.ColumnIndex == 13) && e.RowIndex >= 0)
      {
        GrdCompOfRtn[14, e.RowIndex].Value = ClsCommon.val(Convert.ToString(GrdCompOfRtn[12, e.RowIndex].Value)) - ClsCommon.val(Convert.ToString(GrdCompOfRtn[13, e.RowIndex].Value).ToString());
      }

      ClsCommon.CheckFields("2", e.RowIndex, GrdCompOfRtn);
      // Recomputes the totals after every edit so GrdTotal matches the grid.
      TotFllGrid();
    }

    private void GrdCompOfRtn_CellClick(object sender, DataGridViewCellEventArgs e)
    {
      // Acts only on delete-column clicks. It ignores the header (-1) and the last row, which is
      // the grid's empty new-row slot.
      if (e.ColumnIndex == 15 && GrdCompOfRtn.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
      {
        if (MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
        {
          // Deletes from the table at once, without waiting for Save. The "0" prefix turns an
          // empty id into "0" for Convert.ToInt16, and "12" becomes "012", which is 12. A row that
          // was never saved therefore deletes with nRecID 0. The row is then removed, the grid
          // renumbered and the totals refreshed.
          Con.Execute("Delete From tblcomparision where nRecId =" + Convert.ToInt16("0" + GrdCompOfRtn[0, e.RowIndex].Value) + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =" + Program.nOfficeID + " ");
          GrdCompOfRtn.Rows.RemoveAt(e.RowIndex);
          ClsCommon.SetReIndex(GrdCompOfRtn, 1);
          TotFllGrid();
        }
      }
    }

    /// <summary>
    /// The grid reuses one editing TextBox across cells. So the key filter is detached first and
    /// attached again only for the eight amount columns; otherwise each cell entered would add
    /// another handler. The grid's text editor derives from TextBox, while the month combo's editor
    /// does not match this test.
    /// </summary>
    private void GrdCompOfRtn_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
      if (e.Control.GetType().BaseType.Name == "TextBox")
      {
        TextBox tb = e.Control as TextBox;
        tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress);
        if (GrdCompOfRtn.CurrentCell.ColumnIndex == 3 || GrdCompOfRtn.CurrentCell.ColumnIndex == 4 || GrdCompOfRtn.CurrentCell.ColumnIndex == 6 || GrdCompOfRtn.CurrentCell.ColumnIndex == 7 || GrdCompOfRtn.CurrentCell.ColumnIndex == 9 || GrdCompOfRtn.CurrentCell.ColumnIndex == 10 || GrdCompOfRtn.CurrentCell.ColumnIndex == 12 || GrdCompOfRtn.CurrentCell.ColumnIndex == 13)
        {
          tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
        }
      }
    }

    /// <summary>
    /// Once the cell text reaches 14 characters, every key except backspace (8) is blocked.
    /// </summary>
    private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
    {
      if (GrdCompOfRtn.Rows[GrdCompOfRtn.CurrentCell.RowIndex].Cells[GrdCompOfRtn.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && (int)e.KeyChar != 8)
      {
        e.Handled = true;
      }
      else
      {
        // In column 1 a decimal point is also allowed.
        if (GrdCompOfRtn.CurrentCell.ColumnIndex == 1)
        {
          if ((e.KeyChar < '0' || e.KeyChar > '9') && ((int)e.KeyChar != 8 && e.KeyChar != '.'))
          {
            MessageBox.Show("Value Must be Numeric", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            e.Handled = true;
          }
          else
          {
            e.Handled = false;
          }
        }
        else
        {
          // Amount columns take only digits and backspace, so a decimal point or minus sign is
          // refused with a message.
          if ((e.KeyChar < '0' || e.KeyChar > '9') && (int)e.KeyChar != 8)
          {
            MessageBox.Show("Value Must be Numeric", "Zen  UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            e.Handled = true;
          }
          else
          {
            e.Handled = false;
          }
        }
      }
    }

    /// <summary>
    /// Loads the saved rows for the current scope in nRecID order. The SQL computes each difference
    /// as return minus book, and row i gets serial number i + 1.
    /// </summary>
    private void FillGrd()
    {
      System.Data.DataTable tblList = new System.Data.DataTable();
      tblList = Con.Execute("Select nRecID as `Unid`, cMonth , nGTOR, nGTOB, (nGTOR-nGTOB) as `dGTOR`, nNTOR, nNTOB,(nNTOR-nNTOB) as `dNTOR`,nGPTOR, nGPTOB,(nGPTOR-nGPTOB) as `dGPTOR`, nNPTOR, nNPTOB, (nNPTOR-nNPTOB) as `dNPTOR` From tblcomparision  where  nCodeNo= " + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod ='" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "' and nOfficeID = '" + Program.nOfficeID + "' order By nRecID", "DATA");
      GrdCompOfRtn.Rows.Clear();
      for (int i = 0; i < tblList.Rows.Count; i++)
      {
        // The rows were cleared just before, so each Rows.Add(1) creates grid row i to match table
        // row i.
        GrdCompOfRtn.Rows.Add(1);
        GrdCompOfRtn[0, i].Value = tblList.Rows[i]["Unid"];
        GrdCompOfRtn[1, i].Value = i + 1;
        GrdCompOfRtn[2, i].Value = tblList.Rows[i]["cMonth"];
        GrdCompOfRtn[3, i].Value = tblList.Rows[i]["nGTOR"];
        GrdCompOfRtn[4, i].Value = tblList.Rows[i]["nGTOB"];
        GrdCompOfRtn[5, i].Value = tblList.Rows[i]["dGTOR"];
        GrdCompOfRtn[6, i].Value = tblList.Rows[i]["nNTOR"];
        GrdCompOfRtn[7, i].Value = tblList.Rows[i]["nNTOB"];
        GrdCompOfRtn[8, i].Value = tblList.Rows[i]["dNTOR"];
        GrdCompOfRtn[9, i].Value = tblList.Rows[i]["nGPTOR"];
        GrdCompOfRtn[10, i].Value = tblList.Rows[i]["nGPTOB"];
        GrdCompOfRtn[11, i].Value = tblList.Rows[i]["dGPTOR"];
        GrdCompOfRtn[12, i].Value = tblList.Rows[i]["nNPTOR"];
        GrdCompOfRtn[13, i].Value = tblList.Rows[i]["nNPTOB"];
        GrdCompOfRtn[14, i].Value = tblList.Rows[i]["dNPTOR"];
      }
    }

    /// <summary>
    /// Sets every total to zero and then adds up all rows, so each call starts fresh and never
    /// counts a row twice.
    /// </summary>
    private void TotFllGrid()
    {
      for (int i = 0; i < GrdTotal.Columns.Count; i++)
      {
        // The i = 0 pass sets column 0 to 0; writing "Total" at the start of each later pass
        // restores the label.
        GrdTotal[0, 0].Value = "Total";
        GrdTotal[i, 0].Value = 0;
      }

      for (int k = 0; k < GrdCompOfRtn.Rows.Count; k++)
      {
        // Each total column adds the grid column two places to its right, as set up in
        // DsgnComOfRtnT.
        GrdTotal[1, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[1, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[3, k].Value));
        GrdTotal[2, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[2, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[4, k].Value));

        GrdTotal[3, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[3, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[5, k].Value));
        GrdTotal[4, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[4, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[6, k].Value));
        GrdTotal[5, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[5, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[7, k].Value));
        GrdTotal[6, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[6, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[8, k].Value));

        GrdTotal[7, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[7, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[9, k].Value));
        GrdTotal[8, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[8, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[10, k].Value));
        GrdTotal[9, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[9, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[11, k].Value));

        GrdTotal[10, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[10, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[12, k].Value));
        GrdTotal[11, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[11, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[13, k].Value));
        GrdTotal[12, 0].Value = ClsCommon.val(Convert.ToString(GrdTotal[12, 0].Value)) + ClsCommon.val(Convert.ToString(GrdCompOfRtn[14, k].Value));
      }
    }

    /// <summary>
    /// After two checks, replaces all rows for the current scope with at most one row for each of
    /// the monthly periods 1 to 12.
    /// </summary>
    private void cmdImport_Click(object sender, EventArgs e)
    {
      ClsPurchaseSale objPS = new ClsPurchaseSale();
      ClsConFormXXVI ObjFXXVI = new ClsConFormXXVI();

      double nGTOR = 0, dGTO = 0, nNTOR = 0, nGPTOR = 0, dGPTO = 0, nNPTOR = 0, dNPTO = 0;
      string nMaxId = "0", cMonth = "";
      // This office condition is passed to every helper call and query so all sums cover only
      // Program.nOfficeID.
      string strOffice = " and nOfficeID =" + Program.nOfficeID;

      // Needs at least one tblreturnperiod row with nPeriod below 13 for this code, year and
      // return; otherwise it stops before deleting anything.
      string Period = Con.ExecuteResult("select count(*) from tblreturnperiod where nPeriod <13 and  nCodeNo =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nReturnID = " + Program.nReturnID + "");
      if (Period == "0")
      {
        MessageBox.Show("Month Period not found.", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        return;
      }

      // Answering No leaves the stored rows and the grid unchanged.
      if (MessageBox.Show("Are You Sure,You want to Delete Existing Records", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
      {
        Con.Execute("Delete  From tblcomparision Where nCodeNo =" + Program.nCodeNo + " and nFinYear = " + Program.cFinYear + " and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID =" + Program.nOfficeID + "");

        // The loop passes i as the period to every helper and uses it as nPeriod in the direct
        // queries, so each pass sums the figures for one month only.
        for (int i = 1; i <= 12; i++)
        {
          // Resets all accumulators so no values carry over from the previous month.
          nGTOR = 0;
          dGTO = 0; nNTOR = 0;
          nGPTOR = 0; dGPTO = 0; nNPTOR = 0; dNPTO = 0;
          // nGTOR starts from four ObjFXXVI sale figures. Three later additions are applied only
          // when the matching tblListFill option (Opt_ISP, Opt_IEG, Opt_LEG) has cName exactly
          // "True".
          nGTOR = ObjFXXVI.SalesAgTaxIncRegNonVAT26A(strOffice,i) + ObjFXXVI.SalesAgTaxIncRegVAT26A(strOffice,i) + ObjFXXVI.SalesAgTaxIncUnRegNonVAT26A(strOffice,i) + ObjFXXVI.SalesAgTaxIncUnRegVAT26A(strOffice,i);

          dGPTO = ClsCommon.val(objPS.InterStatePurchaseVAT(strOffice,i)) + ClsCommon.val(objPS.InterStatePurchaseNONVAT(strOffice,i));

          // dGTO adds up dGPTO, then nGPTOR, then the first value of nNPTOR.
          dGTO = dGTO + dGPTO;

          if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_ISP'") == "True")
          {
            nGTOR =nGTOR+ ObjFXXVI.TaxableInterStateSale(strOffice,i);

          }

          if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_IEG'") == "True")
          {
            nGTOR = nGTOR + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nExport + nImport + nOutside + nUFormH + nUFormI + nUFormF + nS56CEI + nS56CEII),0)  From tblinterstatesales Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + i + " and nReturnID =" + Program.nReturnID + " " + strOffice + ""));
          }

          nGPTOR = objPS.PurchasePrincipalAC(strOffice,i) + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nPurExe+nPurExeN+nPurPriN+nPurOth+nPurOthN),0)  From tbldetailspurreg Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + i + " and nReturnID =" + Program.nReturnID + " " + strOffice + ""));
          dGTO = dGTO + nGPTOR;

            if (Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_LEG'") == "True")
            {
              nGTOR = nGTOR + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalExeN+nSalPriN+nSalGoodsN+nSalOth+nSalOthN),0)  From tbldetailspurreg Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + i + " and nReturnID =" + Program.nReturnID + " " + strOffice + ""));
            }

          nNTOR = objPS.SalesAgTaxIncRegVAT(strOffice,i) + objPS.SalesAgTaxIncRegNonVAT(strOffice,i) + objPS.SaleInterStateVATGoods(strOffice,i) + objPS.SalesAgTaxIncUnRegVAT(strOffice,i) + objPS.SalesAgTaxIncUnRegNonVAT(strOffice,i) + objPS.SaleInterStateNonVATGoods(strOffice,i);
          nNTOR = nNTOR + ClsCommon.val(Con.ExecuteResult("Select IFNULL(SUM(nSalCon+nSalExe+nSalOth+nSalExeN+nSalPriN+nSalGoodsN+nSalOthN),0)  From tbldetailspurreg Where  nCodeNo=" + Program.nCodeNo + " and  nFinYear  ='" + Program.cFinYear + "' and nPeriod = " + i + " and nReturnID =" + Program.nReturnID + " " + strOffice + ""));

          nNPTOR = objPS.PurchaseRegisteredVAT(strOffice,i) + objPS.PurchaseUnRegisteredVAT(strOffice,i) + objPS.PurchaseRegisteredNonVAT(strOffice,i) + objPS.PurchaseUnRegisteredNonVAT(strOffice,i);
          // nNPTOR is added to dGTO here, before the next line gives it a new sum.
          dGTO = dGTO + nNPTOR;

          // Both dNPTO and nNPTOR take this new sum of unregistered purchases and principal
          // purchases.
          dNPTO = nNPTOR = objPS.PurchaseUnRegisteredVAT(strOffice,i) + objPS.PurchaseUnRegisteredNonVAT(strOffice,i) + ObjFXXVI.PurchasePrincipalAC(strOffice,i);
          // A month whose four figures are all zero gets no row.
          if (nGTOR != 0 || nNTOR != 0 || dGTO != 0 || dNPTO !=0)
          {

            // The id is recomputed for every month, so each inserted row gets the next number.
            nMaxId = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as `Maxid` From  tblcomparision Where nCodeNo =" + Program.nCodeNo);

            // The month name comes from the same tbllistfill list the combo uses, so imported rows
            // match the combo's choices.
            cMonth = Con.ExecuteResult("select cName From tbllistfill where cType='Period' and nID=" + i);

            // Each return and book pair gets the same value, so imported rows show zero
            // differences until the user edits one side.
            Con.Execute("INSERT INTO tblcomparision (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cMonth,nGTOR,nGTOB,nNTOR,nNTOB,nGPTOR,nGPTOB,nNPTOR,nNPTOB) values ( '" + nMaxId + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + ", '" + cMonth + "','" + nNTOR + "','" + nNTOR + "','" + nGTOR + "','" + nGTOR + "','" + dGTO + "', '" + dGTO + "','" + dNPTO + "', '" + dNPTO + "')");
          }
        }

        // Reloads the grid and totals once, after all twelve months are written.
        FillGrd();
        TotFllGrid();
      }
    }

    /// <summary>
    /// Disposes the designer components before the base form releases its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Lays out the controls and wires the Load, button and grid events. GrdTotal sits between the
    /// main grid and the buttons, anchored to the bottom. With ControlBox off, the title bar has no
    /// close button, so CmdExit is the visible way to close the form.
    /// </summary>
    private void InitializeComponent()
    {
      this.groupBox1 = new GroupBox();
      this.CmdExit = new Button();
      this.cmdImport = new Button();
      this.CmdSave = new Button();
      this.GrdCompOfRtn = new DataGridView();
      this.GrdTotal = new DataGridView();
      this.groupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.GrdCompOfRtn).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.GrdTotal).BeginInit();
      this.SuspendLayout();
      // 
      // groupBox1
      // 
      this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.groupBox1.Controls.Add(this.GrdTotal);
      this.groupBox1.Controls.Add(this.CmdExit);
      this.groupBox1.Controls.Add(this.cmdImport);
      this.groupBox1.Controls.Add(this.CmdSave);
      this.groupBox1.Controls.Add(this.GrdCompOfRtn);
      this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
      this.groupBox1.Location = new System.Drawing.Point(7, 6);
      this.groupBox1.Name = "groupBox1";
      this.groupBox1.Size = new System.Drawing.Size(771, 468);
      this.groupBox1.TabIndex = 0;
      this.groupBox1.TabStop = false;
      this.groupBox1.Text = "Comparision of return and Accounts Version of Turnover";
      // 
      // CmdExit
      // 
      this.CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.CmdExit.Location = new System.Drawing.Point(688, 439);
      this.CmdExit.Name = "CmdExit";
      this.CmdExit.Size = new System.Drawing.Size(75, 23);
      this.CmdExit.TabIndex = 4;
      this.CmdExit.Text = "E&xit";
      this.CmdExit.UseVisualStyleBackColor = true;
      this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
      // 
      // cmdImport
      // 
      this.cmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
      this.cmdImport.Location = new System.Drawing.Point(6, 439);
      this.cmdImport.Name = "cmdImport";
      this.cmdImport.Size = new System.Drawing.Size(75, 23);
      this.cmdImport.TabIndex = 1;
      this.cmdImport.Text = "Import";
      this.cmdImport.UseVisualStyleBackColor = true;
      this.cmdImport.Click += new EventHandler(this.cmdImport_Click);
      // 
      // CmdSave
      // 
      this.CmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      this.CmdSave.Location = new System.Drawing.Point(607, 439);
      this.CmdSave.Name = "CmdSave";
      this.CmdSave.Size = new System.Drawing.Size(75, 23);
      this.CmdSave.TabIndex = 1;
      this.CmdSave.Text = "&Save";
      this.CmdSave.UseVisualStyleBackColor = true;
      this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
      // 
      // GrdCompOfRtn
      // 
      this.GrdCompOfRtn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.GrdCompOfRtn.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.GrdCompOfRtn.Location = new System.Drawing.Point(6, 22);
      this.GrdCompOfRtn.Name = "GrdCompOfRtn";
      this.GrdCompOfRtn.Size = new System.Drawing.Size(756, 384);
      this.GrdCompOfRtn.TabIndex = 0;
      this.GrdCompOfRtn.RowsAdded += new DataGridViewRowsAddedEventHandler(this.GrdCompOfRtn_RowsAdded);
      this.GrdCompOfRtn.CellEndEdit += new DataGridViewCellEventHandler(this.GrdCompOfRtn_CellEndEdit);
      this.GrdCompOfRtn.CellClick += new DataGridViewCellEventHandler(this.GrdCompOfRtn_CellClick);
      this.GrdCompOfRtn.EditingControlShowing += new DataGridViewEditingControlShowingEventHandler(this.GrdCompOfRtn_EditingControlShowing);
      // 
      // GrdTotal
      // 
      this.GrdTotal.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      this.GrdTotal.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.GrdTotal.Location = new System.Drawing.Point(6, 412);
      this.GrdTotal.Name = "GrdTotal";
      this.GrdTotal.Size = new System.Drawing.Size(756, 21);
      this.GrdTotal.TabIndex = 5;
      // 
      // FrmCompOfRtnACVersionOfTurn
      // 
      this.AutoScaleMode = AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(782, 486);
      this.ControlBox = false;
      this.Controls.Add(this.groupBox1);
      this.Name = "FrmCompOfRtnACVersionOfTurn";
      this.Text = "Comparision of return and Accounts Version of Turnover";
      this.WindowState = FormWindowState.Maximized;
      this.Load += new EventHandler(this.FrmCompOfRtnACVersionOfTurn_Load);
      this.groupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.GrdCompOfRtn).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.GrdTotal).EndInit();
      this.ResumeLayout(false);
    }
  }
}
