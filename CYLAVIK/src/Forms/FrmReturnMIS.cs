/*
 * Shows, for the chosen financial year and period, one row per client return-period record joined
 * to any saved filing record, and lets the user edit e-filing details, save them and print the
 * grid. On load the filter combos are filled, and selecting the first period type fires
 * FillPeriod, which binds the specific-period list before GetData builds the grid with FnReturnMIS
 * and runs the joined query. Grid columns are addressed by index throughout: hidden columns 12 to
 * 14 carry the record key and hidden column 15 is an edit flag. CellEndEdit sets that flag to "1",
 * and CmdSave writes only flagged rows to tblreturnmis and then resets the flag to "0".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmReturnMIS : Form
    {
        private Label label1;
        private GroupBox groupBox1;
        /// <summary>
        /// Holds one row per query result; FnReturnMIS fixes the column order that every other
        /// method indexes into.
        /// </summary>
        private DataGridView GrdReturnMIS;
        private TableLayoutPanel tableLayoutPanel1;
        private Label label3;
        private ComboBox CmbSpecifyPeriod;
        private Label label2;
        private Button CmdDisplay;
        private ComboBox CmbSelectPeriod;
        private Label label5;
        private Label label6;
        private ComboBox CmbSearch;
        private ComboBox CmbReport;
        private Label label4;
        private ComboBox CmbOrderBy;
        private Button CmdExit;
        private Button CmdReport;
        private Button CmdSave;
        /// <summary>
        /// Free text used by CmdDisplay as an exact-match value for client code or client name.
        /// </summary>
        private KDKText TxtSpecify;
        private IContainer components = null;

        public FrmReturnMIS()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears every row and column and rebuilds the 16 columns, so each call also discards
        /// unsaved edits. Columns 0 to 7 are made read-only, which leaves the e-filing date, the
        /// DSC combo (Yes|No), the acknowledgement number and the manual-copy date as the only
        /// editable cells. Columns 12 to 15 are hidden because they hold keys and the edit flag
        /// rather than data for display. Column 2 fills the leftover width but never shrinks below
        /// 200.
        /// </summary>
        public void FnReturnMIS(DataGridView GrdReturnMIS)
        {
            GrdReturnMIS.RowHeadersVisible = false;
            GrdReturnMIS.ColumnHeadersVisible = true;

            GrdReturnMIS.Rows.Clear();
            GrdReturnMIS.Columns.Clear();
            ClsCommon.AddColumnText(GrdReturnMIS, "Sr.No.");//0
            ClsCommon.AddColumnText(GrdReturnMIS, "Client Code");//1
            ClsCommon.AddColumnText(GrdReturnMIS, "Name Of Client");//2
            ClsCommon.AddColumnText(GrdReturnMIS, "TIN");//3
            ClsCommon.AddColumnText(GrdReturnMIS, "Status");//4
            ClsCommon.AddColumnText(GrdReturnMIS, "Type Of Dealer");//5 
            ClsCommon.AddColumnText(GrdReturnMIS, "Form To Be Filled");//6
            ClsCommon.AddColumnText(GrdReturnMIS, "Due Date");//7
            ClsCommon.AddColumnText(GrdReturnMIS, "Date Of E-Filling ");//8
            ClsCommon.AddColumnCombo(GrdReturnMIS, "With DSC ?", "Yes|No");//9
            ClsCommon.AddColumnText(GrdReturnMIS, "Acknowledgement Number");//10
            ClsCommon.AddColumnText(GrdReturnMIS, "Date Of Filling Manual Copy");//11
            ClsCommon.AddColumnText(GrdReturnMIS, "ID");//12
            ClsCommon.AddColumnText(GrdReturnMIS, "Period");//13
            ClsCommon.AddColumnText(GrdReturnMIS, "ReturnID");//14
            ClsCommon.AddColumnText(GrdReturnMIS, "EDIT");//15
            GrdReturnMIS.Columns[12].Visible = false;
            GrdReturnMIS.Columns[13].Visible = false;
            GrdReturnMIS.Columns[14].Visible = false;
            GrdReturnMIS.Columns[15].Visible = false;
            GrdReturnMIS.Columns[0].Width = 50;
            GrdReturnMIS.Columns[1].Width = 100;
            GrdReturnMIS.Columns[2].Width = 100;
            GrdReturnMIS.Columns[3].Width = 100;
            GrdReturnMIS.Columns[4].Width = 100;
            GrdReturnMIS.Columns[5].Width = 100;
            GrdReturnMIS.Columns[6].Width = 100;
            GrdReturnMIS.Columns[7].Width = 100;
            GrdReturnMIS.Columns[8].Width = 100;
            GrdReturnMIS.Columns[9].Width = 100;
            GrdReturnMIS.Columns[10].Width = 100;
            GrdReturnMIS.Columns[11].Width = 100;

            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 2, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 3, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 4, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 5, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 6, true);
            ClsCommon.GrdReadOnlyCol(GrdReturnMIS, 7, true);
            ClsCommon.SetFontBold(GrdReturnMIS, DataGridViewContentAlignment.MiddleCenter);

            GrdReturnMIS.Columns[2].MinimumWidth = 200;
            GrdReturnMIS.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        }

        private void FrmReturnMIS_Load(object sender, EventArgs e)
        {
            BackColor = SystemColors.GradientInactiveCaption;
            CmbOrderBy.Items.Insert(0, "Client Code");
            CmbOrderBy.Items.Insert(1, "Client Name");
            // Index 1 makes GetData sort by Name unless the user changes it.
            CmbOrderBy.SelectedIndex = 1;
            CmbSelectPeriod.Items.Insert(0, "Monthly");
            CmbSelectPeriod.Items.Insert(1, "Quarterly");
            CmbSelectPeriod.Items.Insert(2, "Yearly");
            // Changing the index from -1 to 0 raises SelectedIndexChanged, which runs
            // FillPeriod(0), so the monthly periods are bound before GetData reads
            // CmbSpecifyPeriod.SelectedValue.
            CmbSelectPeriod.SelectedIndex = 0;
            CmbReport.Items.Insert(0, "List of pending returns");
            CmbReport.Items.Insert(1, "List of filled returns");
            CmbReport.Items.Insert(2, "Both");
            CmbSearch.Items.Insert(0, "Client Code");
            CmbSearch.Items.Insert(1, "Client Name");
            // CmbReport and CmbSearch are left unselected here, so the first load shows both
            // pending and filed returns, with no client filter.
            GetData("");
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Turns null into "" through string concatenation, then doubles backslashes and single
        /// quotes so the text can sit inside a quoted SQL literal; for example a'b becomes a''b.
        /// </summary>
        private static string SqlText(object value)
        {
            return (value + "").Replace("\\", "\\\\").Replace("'", "''");
        }

        /// <summary>
        /// For each row flagged "1", looks up the existing nRecID for the key (client, financial
        /// year, period, return id), or takes the table maximum plus one when there is none. It
        /// then deletes the row with that key and id and inserts the edited values, so each key
        /// keeps a single record. The "0" prefix makes an empty lookup parse as 0 ("" gives "0"),
        /// while "7" gives "07", which parses as 7. Convert.ToInt16 limits ids to 32767. The DSC
        /// combo stores 1 for "Yes" and 0 for anything else.
        /// </summary>
        private void CmdSave_Click(object sender, EventArgs e)
        {

            DbConnection DB = new DbConnection();
            int nRecID = 0;

            for (int i = 0; i < GrdReturnMIS.Rows.Count; i++)
            {
                if (GrdReturnMIS.Rows[i].Cells[15].Value + "" == "1")
                {
                    nRecID = Convert.ToInt16("0" + DB.ExecuteResult("Select ifnull(nRecID,0) From tblreturnmis where nCodeNo = '" + GrdReturnMIS.Rows[i].Cells[12].Value + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + GrdReturnMIS.Rows[i].Cells[13].Value + "' and nReturnID = '" + GrdReturnMIS.Rows[i].Cells[14].Value + "'"));
                    if (nRecID == 0)
                    {
                        nRecID = Convert.ToInt16("0" + DB.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblreturnmis"));
                    }
                    DB.Execute("Delete From tblreturnmis where nCodeNo = '" + GrdReturnMIS.Rows[i].Cells[12].Value + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + GrdReturnMIS.Rows[i].Cells[13].Value + "' and nReturnID = '" + GrdReturnMIS.Rows[i].Cells[14].Value + "' and nRecID = " + nRecID + " ");
                    DB.Execute("insert into tblreturnmis (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cEFileDate,nisDSC,cAckNo,cManualDate ) values ( '" + nRecID + "','" + GrdReturnMIS.Rows[i].Cells[12].Value + "','" + Program.cFinYear + "','" + GrdReturnMIS.Rows[i].Cells[13].Value + "','" + GrdReturnMIS.Rows[i].Cells[14].Value + "','" + SqlText(GrdReturnMIS.Rows[i].Cells[8].Value) + "','" + (GrdReturnMIS.Rows[i].Cells[9].Value + "" == "Yes" ? "1" : "0") + "','" + SqlText(GrdReturnMIS.Rows[i].Cells[10].Value) + "','" + SqlText(GrdReturnMIS.Rows[i].Cells[11].Value) + "')");
                    GrdReturnMIS.Rows[i].Cells[15].Value = "0";
                }
            }
        }

        /// <summary>
        /// Maps period type 0, 1 or 2 to tbllistfill ids 1 to 12, 13 to 16 or 17. Any other value
        /// binds an empty table, which leaves no period to select.
        /// </summary>
        private void FillPeriod(int ReturnPrdID)
        {
            DbConnection DB = new DbConnection();
            DataTable datTable = new DataTable();
            if (ReturnPrdID == 0)
                datTable = DB.Execute("select cName, nID from tbllistfill where cType ='Period' and nID between 1 and 12", "tbllistfill");
            else if (ReturnPrdID == 1)
                datTable = DB.Execute("select cName, nID from tbllistfill where cType ='Period' and nID between 13 and 16", "tbllistfill");
            else if (ReturnPrdID == 2)
                datTable = DB.Execute("select cName, nID from tbllistfill where cType ='Period' and nID =17", "tbllistfill");

            CmbSpecifyPeriod.DataSource = datTable;
            CmbSpecifyPeriod.DisplayMember = "cName";
            CmbSpecifyPeriod.ValueMember = "nID";
        }

        private void CmbSelectPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbSelectPeriod.SelectedIndex >= 0)
            {
                FillPeriod(CmbSelectPeriod.SelectedIndex);
            }
        }

        /// <summary>
        /// Rebuilds the grid and then fills it from one joined query, so rows always match the
        /// current filters. SearchStr arrives as an optional client condition without the word
        /// "where".
        /// </summary>
        private void GetData(String SearchStr)
        {
            FnReturnMIS(GrdReturnMIS);
            DataTable tbList = new DataTable();
            DbConnection DB = new DbConnection();
            string cRec = "";

            // CmbReport index 0 keeps rows with no e-filing date, index 1 keeps rows with a
            // non-empty one, and no selection or "Both" adds no condition.
            if (CmbReport.SelectedIndex == 0)//List of pending returns
                cRec = " and (RM.cEFileDate='' or RM.cEFileDate is null) ";
            else if (CmbReport.SelectedIndex == 1)//List of filled returns
                cRec = " and RM.cEFileDate<>''";
            else
                cRec = "";

            // The period condition is always appended, so SearchStr is never empty after this
            // point and the check below always adds " where ". For example, a search X='1' for
            // period 3 with the pending report gives " where X='1' and RP.nPeriod=3 and
            // (RM.cEFileDate='' or RM.cEFileDate is null) ".
            SearchStr = SearchStr + (SearchStr != "" ? " and " : "") + "RP.nPeriod=" + CmbSpecifyPeriod.SelectedValue;
            SearchStr = SearchStr + cRec;
            if (SearchStr != "") SearchStr = " where " + SearchStr;
            String sOrderBy = (CmbOrderBy.SelectedIndex == 0 ? " order by CodeNo" : " order by Name");

            // Because the where clause tests RP.nPeriod, only clients that have a return-period
            // row for the chosen period appear. The form is Form 26 or 26A when nReturnPeriod is 2
            // and Form 24 or 24A otherwise, with the A variants used when nDealerType is not 0.
            // The due date is one constant string shared by every row.
            tbList = DB.Execute("select CM.nCodeNo as 'nCodeNo',RP.nPeriod as nPeriod,RP.nReturnID as nReturnID,"
                      + ClsSecurity.GFS("nDisplayCodeNo", "CodeNo") + " ,"
                      + ClsSecurity.GFS("cClientName", "Name") + ","
                      + ClsSecurity.GFS("cTINNO", "TIN") + ","
                      + ClsSecurity.GFS("cStatus", "Status") + ",IF(nDealerType=0,'VAT Dealer','Composition Dealer')as 'DealerType'"
                      + ",IF(nDealerType=0,IF(nReturnPeriod=2,'Form 26','Form 24'),IF(nReturnPeriod=2,'Form 26A','Form 24A'))as 'FormtobeFilled','"
                      + GetDueDate() + "' as'DueDate',nisDSC as 'WithDSC',cEFileDate as 'DateofeFiling',cAckNo as 'AcknowledgementNo', cManualDate as 'DateoffilingManualCopy'"
                      + "  from tblclientmaster CM left join tblreturnperiod RP on CM.nCodeNo=RP.nCodeNo and RP.nFinYear=" + Program.cFinYear
                      + " left join tblreturnmis RM on RP.nCodeNo=RM.nCodeNo and RP.nPeriod=RM.nPeriod and RP.nReturnID=RM.nReturnID and RM.nFinYear=" + Program.cFinYear
                      + SearchStr + sOrderBy
                      + ""
                      , "CLIST");
            // The grid was just emptied, so grid row x matches table row x and the serial number
            // is x+1.
            for (int x = 0; x < tbList.Rows.Count; x++)
            {
                GrdReturnMIS.Rows.Add();
                GrdReturnMIS[0, x].Value = (x + 1);
                GrdReturnMIS[1, x].Value = tbList.Rows[x]["CodeNo"];
                GrdReturnMIS[2, x].Value = tbList.Rows[x]["Name"].ToString();
                GrdReturnMIS[3, x].Value = tbList.Rows[x]["TIN"].ToString();
                GrdReturnMIS[4, x].Value = tbList.Rows[x]["Status"].ToString();
                GrdReturnMIS[5, x].Value = tbList.Rows[x]["DealerType"].ToString();
                GrdReturnMIS[6, x].Value = tbList.Rows[x]["FormtobeFilled"].ToString();
                GrdReturnMIS[7, x].Value = tbList.Rows[x]["DueDate"].ToString();
                GrdReturnMIS[8, x].Value = tbList.Rows[x]["DateofeFiling"];
                // Only a stored "1" shows as Yes; a null value from the left join shows as No.
                GrdReturnMIS[9, x].Value = (tbList.Rows[x]["WithDSC"] + "" == "1" ? "Yes" : "No");
                GrdReturnMIS[10, x].Value = tbList.Rows[x]["AcknowledgementNo"];
                GrdReturnMIS[11, x].Value = tbList.Rows[x]["DateoffilingManualCopy"];
                GrdReturnMIS[12, x].Value = tbList.Rows[x]["nCodeNo"];
                GrdReturnMIS[13, x].Value = tbList.Rows[x]["nPeriod"];
                GrdReturnMIS[14, x].Value = tbList.Rows[x]["nReturnID"];
                // New rows start unflagged, so saving without edits writes nothing.
                GrdReturnMIS[15, x].Value = "0";
            }
        }

        /// <summary>
        /// Returns the 20th of the month after the selected period ends, formatted as dd/MM/yyyy.
        /// Ids 9 to 12 and 15 to 17 end in the next calendar year and so use cFinYear+1; for
        /// example, id 15 with year Y gives "20/01/" followed by Y+1. An id with no case returns
        /// "".
        /// </summary>
        private string GetDueDate()
        {
            switch (Convert.ToInt16(CmbSpecifyPeriod.SelectedValue + ""))
            {
                case 1://apr-may
                    return "20/05/" + Program.cFinYear;
                case 2://may-jun
                    return "20/06/" + Program.cFinYear;
                case 3://jun-jul
                    return "20/07/" + Program.cFinYear;
                case 4://jul-aug
                    return "20/08/" + Program.cFinYear;
                case 5://aug-sep
                    return "20/09/" + Program.cFinYear;
                case 6://sep-oct
                    return "20/10/" + Program.cFinYear;
                case 7://oct-nov
                    return "20/11/" + Program.cFinYear;
                case 8://nov-dec
                    return "20/12/" + Program.cFinYear;
                case 9://dec-jan
                    return "20/01/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 10://jan-feb
                    return "20/02/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 11://feb-mar
                    return "20/03/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 12://mar-apr
                    return "20/04/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 13://apr-jun
                    return "20/07/" + Program.cFinYear;
                case 14://jul-sep
                    return "20/10/" + Program.cFinYear;
                case 15://oct-dec
                    return "20/01/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 16://jan-mar
                    return "20/04/" + (ClsCommon.val(Program.cFinYear) + 1);
                case 17:// apr-mar
                    return "20/04/" + (ClsCommon.val(Program.cFinYear) + 1);
                default:
                    return "";
            }
        }

        /// <summary>
        /// Flags the row as edited whenever any of its cells finishes editing. Date columns are
        /// replaced with the result of ClsCommon.GetDate. The DSC rule runs again after every edit
        /// in the row: "Yes" locks and clears the manual-copy date, so the cleared value is saved
        /// with the row, and any other value unlocks it.
        /// </summary>
        private void GrdReturnMIS_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GrdReturnMIS.Rows[e.RowIndex].Cells[15].Value = "1";
            if (e.ColumnIndex == 7 || e.ColumnIndex == 8 || e.ColumnIndex == 11)
            {
                GrdReturnMIS.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(GrdReturnMIS.Rows[e.RowIndex].Cells[e.ColumnIndex].Value + "");
            }
            if ((GrdReturnMIS[9, e.RowIndex].Value + "").ToUpper() == "YES")
            {
                ClsCommon.GrdReadOnlyCell(GrdReturnMIS, e.RowIndex, 11, true);
                GrdReturnMIS.Rows[e.RowIndex].Cells[11].Value = "";
            }
            else
            {
                ClsCommon.GrdReadOnlyCell(GrdReturnMIS, e.RowIndex, 11, false);
            }
        }

        /// <summary>
        /// Builds an exact-equality condition on the client code or client name, depending on
        /// CmbSearch. Text that is blank or only spaces, or no search selection, gives an empty
        /// condition, so all clients for the period are listed.
        /// </summary>
        private void CmdDisplay_Click(object sender, EventArgs e)
        {
            string SearchStr = "";
            if (CmbSearch.SelectedIndex == 0 && TxtSpecify.Text.Replace(" ", "") != "")
            {
                SearchStr = ("" + ClsSecurity.GFS("nDisplayCodeNo", "")) + "='" + SqlText(TxtSpecify.Text) + "'";
            }
            else if (CmbSearch.SelectedIndex == 1 && TxtSpecify.Text.Replace(" ", "") != "")
            {
                SearchStr = ("" + ClsSecurity.GFS("cClientName", "")) + "='" + SqlText(TxtSpecify.Text) + "'";
            }
            GetData(SearchStr);
        }

        /// <summary>
        /// The header lines are the title, the financial year as Y-(Y+1), and the period text. A
        /// report-type line is added only for the pending or filed choices.
        /// </summary>
        private void CmdReport_Click(object sender, EventArgs e)
        {
            string haeder = "";
            haeder = "Return MIS" + "\n" + "Financial Year \t: " + Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1) + "\n" + "Period" + "\t: " + CmbSpecifyPeriod.Text;
            if (CmbReport.Text != "" && CmbReport.Text != "Both")
            {
                haeder += "\n" + CmbReport.Text;
            }
            ClsCommon.PrintReport(GrdReturnMIS, haeder, false, true, false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the filter panel above the grid and wires the Load, SelectedIndexChanged,
        /// CellEndEdit and button Click handlers. The form has no control box, so CmdExit is its
        /// on-screen close button.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            groupBox1 = new GroupBox();
            GrdReturnMIS = new DataGridView();
            tableLayoutPanel1 = new TableLayoutPanel();
            CmbOrderBy = new ComboBox();
            label3 = new Label();
            CmbSelectPeriod = new ComboBox();
            label2 = new Label();
            CmdDisplay = new Button();
            CmbSpecifyPeriod = new ComboBox();
            label5 = new Label();
            label6 = new Label();
            CmbSearch = new ComboBox();
            CmbReport = new ComboBox();
            label4 = new Label();
            TxtSpecify = new KDKText();
            CmdExit = new Button();
            CmdReport = new Button();
            CmdSave = new Button();
            groupBox1.SuspendLayout();
            ((ISupportInitialize)GrdReturnMIS).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // label1
            // 
            label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label1.AutoSize = true;
            label1.Location = new Point(3, 8);
            label1.Name = "label1";
            label1.Size = new Size(104, 13);
            label1.TabIndex = 0;
            label1.Text = "Order By";
            // 
            // groupBox1
            // 
            groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            groupBox1.Controls.Add(GrdReturnMIS);
            groupBox1.Controls.Add(tableLayoutPanel1);
            groupBox1.Font = new Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            groupBox1.Location = new Point(9, 12);
            groupBox1.Name = "groupBox1";
            groupBox1.Size = new Size(766, 434);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Return MIS";
            // 
            // GrdReturnMIS
            // 
            GrdReturnMIS.AllowUserToAddRows = false;
            GrdReturnMIS.AllowUserToDeleteRows = false;
            GrdReturnMIS.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GrdReturnMIS.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdReturnMIS.Location = new Point(18, 86);
            GrdReturnMIS.Name = "GrdReturnMIS";
            GrdReturnMIS.ShowRowErrors = false;
            GrdReturnMIS.Size = new Size(733, 334);
            GrdReturnMIS.TabIndex = 12;
            GrdReturnMIS.CellEndEdit += new DataGridViewCellEventHandler(GrdReturnMIS_CellEndEdit);
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tableLayoutPanel1.ColumnCount = 7;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 15f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.8814f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 16.03773f));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 10f));
            tableLayoutPanel1.Controls.Add(label1, 0, 0);
            tableLayoutPanel1.Controls.Add(CmbOrderBy, 1, 0);
            tableLayoutPanel1.Controls.Add(label3, 2, 0);
            tableLayoutPanel1.Controls.Add(CmbSelectPeriod, 3, 0);
            tableLayoutPanel1.Controls.Add(label2, 4, 0);
            tableLayoutPanel1.Controls.Add(CmdDisplay, 6, 1);
            tableLayoutPanel1.Controls.Add(CmbSpecifyPeriod, 5, 0);
            tableLayoutPanel1.Controls.Add(label5, 0, 1);
            tableLayoutPanel1.Controls.Add(label6, 4, 1);
            tableLayoutPanel1.Controls.Add(CmbSearch, 3, 1);
            tableLayoutPanel1.Controls.Add(CmbReport, 1, 1);
            tableLayoutPanel1.Controls.Add(label4, 2, 1);
            tableLayoutPanel1.Controls.Add(TxtSpecify, 5, 1);
            tableLayoutPanel1.Location = new Point(18, 20);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
            tableLayoutPanel1.Size = new Size(733, 60);
            tableLayoutPanel1.TabIndex = 11;
            // 
            // CmbOrderBy
            // 
            CmbOrderBy.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmbOrderBy.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbOrderBy.FormattingEnabled = true;
            CmbOrderBy.Location = new Point(113, 4);
            CmbOrderBy.Name = "CmbOrderBy";
            CmbOrderBy.Size = new Size(104, 21);
            CmbOrderBy.TabIndex = 0;
            // 
            // label3
            // 
            label3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label3.AutoSize = true;
            label3.Location = new Point(223, 8);
            label3.Name = "label3";
            label3.Size = new Size(104, 13);
            label3.TabIndex = 0;
            label3.Text = "Select Period";
            // 
            // CmbSelectPeriod
            // 
            CmbSelectPeriod.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmbSelectPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbSelectPeriod.FormattingEnabled = true;
            CmbSelectPeriod.Location = new Point(333, 4);
            CmbSelectPeriod.Name = "CmbSelectPeriod";
            CmbSelectPeriod.Size = new Size(104, 21);
            CmbSelectPeriod.TabIndex = 1;
            CmbSelectPeriod.SelectedIndexChanged += new EventHandler(CmbSelectPeriod_SelectedIndexChanged);
            // 
            // label2
            // 
            label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label2.AutoSize = true;
            label2.Location = new Point(443, 8);
            label2.Name = "label2";
            label2.Size = new Size(95, 13);
            label2.TabIndex = 0;
            label2.Text = "Specify Period";
            // 
            // CmdDisplay
            // 
            CmdDisplay.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmdDisplay.Location = new Point(661, 33);
            CmdDisplay.Name = "CmdDisplay";
            CmdDisplay.Size = new Size(69, 23);
            CmdDisplay.TabIndex = 6;
            CmdDisplay.Text = "&Display";
            CmdDisplay.UseVisualStyleBackColor = true;
            CmdDisplay.Click += new EventHandler(CmdDisplay_Click);
            // 
            // CmbSpecifyPeriod
            // 
            CmbSpecifyPeriod.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmbSpecifyPeriod.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbSpecifyPeriod.FormattingEnabled = true;
            CmbSpecifyPeriod.Location = new Point(544, 4);
            CmbSpecifyPeriod.Name = "CmbSpecifyPeriod";
            CmbSpecifyPeriod.Size = new Size(111, 21);
            CmbSpecifyPeriod.TabIndex = 2;
            // 
            // label5
            // 
            label5.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label5.AutoSize = true;
            label5.Location = new Point(3, 38);
            label5.Name = "label5";
            label5.Size = new Size(104, 13);
            label5.TabIndex = 0;
            label5.Text = "Reports";
            // 
            // label6
            // 
            label6.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label6.AutoSize = true;
            label6.Location = new Point(443, 38);
            label6.Name = "label6";
            label6.Size = new Size(95, 13);
            label6.TabIndex = 0;
            label6.Text = "Specify ";
            // 
            // CmbSearch
            // 
            CmbSearch.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmbSearch.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbSearch.FormattingEnabled = true;
            CmbSearch.Location = new Point(333, 34);
            CmbSearch.Name = "CmbSearch";
            CmbSearch.Size = new Size(104, 21);
            CmbSearch.TabIndex = 4;
            // 
            // CmbReport
            // 
            CmbReport.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            CmbReport.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbReport.FormattingEnabled = true;
            CmbReport.Location = new Point(113, 34);
            CmbReport.Name = "CmbReport";
            CmbReport.Size = new Size(104, 21);
            CmbReport.TabIndex = 3;
            // 
            // label4
            // 
            label4.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            label4.AutoSize = true;
            label4.Location = new Point(223, 38);
            label4.Name = "label4";
            label4.Size = new Size(104, 13);
            label4.TabIndex = 0;
            label4.Text = "Search";
            // 
            // TxtSpecify
            // 
            TxtSpecify.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            TxtSpecify.LimitMax = 9.9999999999999e+13;
            TxtSpecify.LimitMin = -9.9999999999999e+13;
            TxtSpecify.Location = new Point(544, 34);
            TxtSpecify.MaxLength = 50;
            TxtSpecify.Name = "TxtSpecify";
            TxtSpecify.ReadOnly = false;
            TxtSpecify.Size = new Size(111, 21);
            TxtSpecify.TabIndex = 10;
            TxtSpecify.TextType = enTextType.typText;
            TxtSpecify.TextValue = "";
            // 
            // CmdExit
            // 
            CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdExit.Location = new Point(685, 452);
            CmdExit.Name = "CmdExit";
            CmdExit.Size = new Size(75, 23);
            CmdExit.TabIndex = 9;
            CmdExit.Text = "&Exit";
            CmdExit.UseVisualStyleBackColor = true;
            CmdExit.Click += new EventHandler(CmdExit_Click);
            // 
            // CmdReport
            // 
            CmdReport.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdReport.Location = new Point(528, 451);
            CmdReport.Name = "CmdReport";
            CmdReport.Size = new Size(75, 23);
            CmdReport.TabIndex = 8;
            CmdReport.Text = "&Report";
            CmdReport.UseVisualStyleBackColor = true;
            CmdReport.Click += new EventHandler(CmdReport_Click);
            // 
            // CmdSave
            // 
            CmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            CmdSave.Location = new Point(607, 452);
            CmdSave.Name = "CmdSave";
            CmdSave.Size = new Size(75, 23);
            CmdSave.TabIndex = 7;
            CmdSave.Text = "&Save";
            CmdSave.UseVisualStyleBackColor = true;
            CmdSave.Click += new EventHandler(CmdSave_Click);
            // 
            // FrmReturnMIS
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(782, 486);
            ControlBox = false;
            Controls.Add(groupBox1);
            Controls.Add(CmdExit);
            Controls.Add(CmdSave);
            Controls.Add(CmdReport);
            Name = "FrmReturnMIS";
            Text = "Return MIS";
            WindowState = FormWindowState.Maximized;
            Load += new EventHandler(FrmReturnMIS_Load);
            groupBox1.ResumeLayout(false);
            ((ISupportInitialize)GrdReturnMIS).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            tableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
