/*
 * Lets the user find a client in tblclientmaster and make it the working client along with one of
 * its return periods. On load the grid lists all clients, and it is re-queried when the user types
 * a code or name prefix or clicks a letter button built at run time. Selecting a row, by button,
 * double-click or Enter, reads the hidden internal key, looks up that client's return periods and
 * passes the client, year, period and return id to ClsCommon.SetClientInfo. When no periods exist
 * it offers to create them, and when several exist it opens a picker. FillGrid and Bt_Click share
 * one column layout that the grid setup and the selection code both index into.
 */
#region NameSpace

using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;

#endregion NameSpace
namespace CYLAVIK
{
    namespace Forms
    {
        public class FrmSelectClient : Form
        {
            private GroupBox groupBox1;
            private Label label2;
            private Label label1;
            private Button CmdExit;
            private Button CmdSelect;
            private DataGridView GrdClientList;
            private TableLayoutPanel tableLayoutPanel1;
            /// <summary>
            /// Starts empty and receives the 27 letter buttons from RunTimeAddCont on load.
            /// </summary>
            private TableLayoutPanel tbp3;
            private KDKText txtClientCode;
            private KDKText txtclientName;
            /// <summary>
            /// One connection for the form's lifetime, used by every query in FillGrid, Bt_Click
            /// and CmdSelect_Click.
            /// </summary>
            private DbConnection Con = new DbConnection();
            /// <summary>
            /// Nothing in InitializeComponent assigns this, so Dispose only reaches base.Dispose.
            /// </summary>
            private IContainer components = null;

            public FrmSelectClient()
            {
                InitializeComponent();
            }

            private void FrmSelectClient_Load(object sender, EventArgs e)
            {
                // Set at load, after the designer values, so it takes effect over them.
                BackColor = SystemColors.GradientInactiveCaption;
                // Two empty prefixes make both LIKE patterns '%', so rows whose code or name is
                // NULL are left out; Bt_Click with "A-Z" lists those too.
                FillGrid("", "");
                // Buttons are created here rather than in the designer, so they exist only after
                // Load has run.
                RunTimeAddCont();
            }

            /// <summary>
            /// Doubles backslashes and single quotes so the text stays inside a '...' literal. A
            /// null becomes an empty string, so the LIKE becomes '%' and the filter matches every
            /// non-null value.
            /// </summary>
            private static string ToSqlLiteral(string value)
            {
                if (value == null)
                    return "";
                return value.Replace("\\", "\\\\").Replace("'", "''");
            }

            /// <summary>
            /// Code and Name are prefixes combined with AND; for example Code "12" and Name ""
            /// lists clients whose display code starts with 12.
            /// </summary>
            private void FillGrid(string Code, string Name)
            {
                DataSet Ds = new DataSet();
                DataTable dt = new DataTable();
                // Resets the MySQL session variable that numbers the rows. Without it, 'Sr.No'
                // would carry on from the last count on this connection. It works only if both
                // Execute calls use the same session.
                Con.Execute("select @a :=0");
                // Column order matters: later code hides index 0 (nCodeNo), and CmdSelect_Click
                // reads the client key from it. Index 6 (Address) fills the leftover width.
                // Address parts are joined with ", ", and city and PIN with "-".
                dt = Con.Execute("select nCodeNo,@a :=@a+1 as 'Sr.No'," + ClsSecurity.GFS("nDisplayCodeNo", "'Client Code'") +
                                  "," + ClsSecurity.GFS("cClientName", "'Client Name'") + ", "
                                 + ClsSecurity.GFS("cStatus", "'Status'") + "," + ClsSecurity.GFS("cPANNO", "'PAN No'") + ""
                                 + ",concat_ws(', '," + ClsSecurity.GFS("cBldNo", "") + ","
                                    + ClsSecurity.GFS("cBldName", "") + "," + ClsSecurity.GFS("cStreet", "") + ","
                                    + ClsSecurity.GFS("cArea", "") + ",concat_ws('-'," + ClsSecurity.GFS("cCity", "")
                                        + "," + ClsSecurity.GFS("cPIN", "") + ")," + ClsSecurity.GFS("cDistrict", "")
                                            + "," + ClsSecurity.GFS("cState", "")
                                        + ")as 'Address' from tblclientmaster "
                                 + "where " + ClsSecurity.GFS("nDisplayCodeNo", "") + " like '" + ToSqlLiteral(Code) + "%' "
                                  + "and " + ClsSecurity.GFS("cClientName", "") + " like '" + ToSqlLiteral(Name) + "%'", "CLIST");
                // Without the new-row placeholder, Rows.Count equals the number of clients, which
                // CmdSelect_Click tests before reading a row.
                GrdClientList.ReadOnly = true;
                GrdClientList.DataSource = dt;
                GrdClientList.AllowUserToAddRows = false;
                // Hidden but kept, because selection reads the internal code from this column.
                GrdClientList.Columns[0].Visible = false;
                GrdClientList.RowHeadersVisible = false;
                // Fixed indexes 1 to 6 assume the seven-column query above; adding or reordering a
                // selected column shifts which column fills and which is hidden.
                GrdClientList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            /// <summary>
            /// Also reached by Esc, because CmdExit is the form's CancelButton.
            /// </summary>
            private void CmdExit_Click(object sender, EventArgs e)
            {
                Close();
            }

            /// <summary>
            /// Also wired to grid double-click and called from the Enter key handler, so all three
            /// selection paths behave the same.
            /// </summary>
            private void CmdSelect_Click(object sender, EventArgs e)
            {
                // The client is read from the row holding the current cell, not from the full-row
                // selection as such.
                if (GrdClientList.Rows.Count > 0)
                {
                    // Int16 conversion throws if nCodeNo is above 32767.
                    Int16 ClientCode = Convert.ToInt16(GrdClientList[0, GrdClientList.CurrentCell.RowIndex].Value);
                    DataTable dt = new DataTable();
                    // The left join adds the period name from tbllistfill, but only the Period
                    // type. No rows means the client has no return periods yet.
                    dt = Con.Execute("Select *,IF(nDealerType=0,'VAT Dealer','Composition Dealer') as  `TypeofDealer`,cName from tblreturnperiod left join tbllistfill on nperiod=nID and cType='Period' where nCodeNo=" + ClientCode + "", "Period");
                    // Branches on how many return periods the client has: none, exactly one, or
                    // several.
                    if (dt.Rows.Count == 0)
                    {
                        // Sets the client with an empty year and zero period and return id before
                        // offering to create periods. This holds even if the user answers No.
                        ClsCommon.SetClientInfo(ClientCode, "", 0, 0);
                        // The DialogResult is compared as lowercased text, so only the Yes button
                        // opens the period form.
                        if (MessageBox.Show("Period Details Not Found!\n\n\n Do you want create return Period details?", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToLower() == "yes")
                        {
                            FrmReturnPeriod ObjReturnPeriod = new FrmReturnPeriod(ClientCode);
                            // Opened as a non-modal MDI child, so this form still closes right
                            // after it appears.
                            ObjReturnPeriod.MdiParent = Program.Fm;
                            ObjReturnPeriod.Show();
                        }
                    }
                    else if (dt.Rows.Count == 1)
                        ClsCommon.SetClientInfo(ClientCode, Convert.ToInt16(dt.Rows[0]["nFinYear"].ToString()) + "-" + (Convert.ToInt16(dt.Rows[0]["nFinYear"].ToString()) + 1), 
                            Convert.ToInt16(dt.Rows[0]["nPeriod"].ToString()), Convert.ToInt16(dt.Rows[0]["nReturnID"].ToString()));
                    else
                    {
                        // The first period is set as the default before the picker opens. It stays
                        // in place if the picker is closed without a choice.
                        ClsCommon.SetClientInfo(ClientCode, Convert.ToInt16(dt.Rows[0]["nFinYear"].ToString()) + "-" + (Convert.ToInt16(dt.Rows[0]["nFinYear"].ToString()) + 1),
                            Convert.ToInt16(dt.Rows[0]["nPeriod"].ToString()), Convert.ToInt16(dt.Rows[0]["nReturnID"].ToString()));
                        FrmSelectPeriod ObjSelectPeriod = new FrmSelectPeriod(ClientCode);
                        // Modal, so this form closes only after the period picker returns.
                        ObjSelectPeriod.ShowDialog(Program.Fm);
                    }
                    // Closes in every branch once a row exists, including when the user declines
                    // to create periods.
                    this.Close();
                }
            }

            /// <summary>
            /// Wired to the grid's KeyPress, so it fires only while the grid has focus.
            /// </summary>
            private void GrdClientList_KeyPress(object sender, KeyPressEventArgs e)
            {
                // Enter on the grid selects, like double-click and the Select button.
                if (e.KeyChar =='\r')
                {
                    CmdSelect_Click(sender, e);
                }
            }

           /// <summary>
           /// Adds 27 buttons, one for each of the 27 columns in tbp3: "A-Z", then the letters A to
           /// Z.
           /// </summary>
           private void RunTimeAddCont()
            {
                // Used only for the letter buttons; the first button keeps its fixed text.
                int code = 1;
               
                // Each button is added to tbp3 in loop order, so "A-Z" lands in the wide first
                // column and Z in the wide last one.
                for (int i = 1; i <= 27; i++)
                {
                    Button btn = new Button();
                    if (i == 1)
                    {
                        btn.Text = "A-Z"; ;
                    }
                    else
                    {
                        // i = 2 gives 65 ('A') and i = 27 gives 90 ('Z').
                        code = 64 + (i - 1);
                        btn.Text = Convert.ToString((char)code);
                    }
                    // Names run Alpha1 to Alpha27. Bt_Click goes by Text, not Name.
                    btn.Name = "Alpha" + i;
                    btn.BackColor = Color.WhiteSmoke;
                    // No margin: the row is 26 pixels high and Mono draws no letter that would be clipped.
                    btn.Margin = new Padding(0);
                    btn.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                    // All 27 buttons share this handler, which tells them apart by Text.
                    btn.Click += new System.EventHandler(this.Bt_Click);
                    tbp3.Controls.Add(btn);
                }
            }

            /// <summary>
            /// Re-queries by first letter of the client name alone. It neither reads nor clears the
            /// code and name text boxes, so their text can disagree with the list shown.
            /// </summary>
            private void Bt_Click(object sender, EventArgs e)
            {
                DataTable dt = new DataTable();
                string Alphabet = ((Button)sender).Text;

                // "A-Z" drops the where clause and lists every client.
                if (Alphabet == "A-Z")
                {
                    // Same row-number reset as in FillGrid.
                    Con.Execute("select @a :=0");
                    // Has no where clause, so unlike FillGrid("", "") this also lists clients
                    // whose code or name is NULL.
                    dt = Con.Execute("select nCodeNo,@a :=@a+1 as 'Sr.No'," +ClsSecurity.GFS("nDisplayCodeNo", "'Client Code'")+
                                        "," + ClsSecurity.GFS("cClientName", "'Client Name'") + ", "
                                       + ClsSecurity.GFS("cStatus", "'Status'") + "," + ClsSecurity.GFS("cPANNO", "'PAN No'") + ""
                                       + ",concat_ws(', '," + ClsSecurity.GFS("cBldNo", "") + ","
                                        + ClsSecurity.GFS("cBldName", "") + "," + ClsSecurity.GFS("cStreet", "") + ","
                                        + ClsSecurity.GFS("cArea", "") + ",concat_ws('-'," + ClsSecurity.GFS("cCity", "")
                                            + "," + ClsSecurity.GFS("cPIN", "") + ")," + ClsSecurity.GFS("cDistrict", "")
                                                + "," + ClsSecurity.GFS("cState", "")
                                            + ")as 'Address' from tblclientmaster ", "CLIST");
                }
                else
                {
                    Con.Execute("select @a :=0");
                    // Filters on name only; the button text becomes the prefix, so "C" lists names
                    // that start with C.
                    dt = Con.Execute("select nCodeNo,@a :=@a+1 as 'Sr.No'," + ClsSecurity.GFS("nDisplayCodeNo", "'Client Code'") +
                                      "," + ClsSecurity.GFS("cClientName", "'Client Name'") + ", "
                                     + ClsSecurity.GFS("cStatus", "'Status'") + "," + ClsSecurity.GFS("cPANNO", "'PAN No'") + ""
                                     + ",concat_ws(', '," + ClsSecurity.GFS("cBldNo", "") + ","
                                        + ClsSecurity.GFS("cBldName", "") + "," + ClsSecurity.GFS("cStreet", "") + ","
                                        + ClsSecurity.GFS("cArea", "") + ",concat_ws('-'," + ClsSecurity.GFS("cCity", "")
                                            + "," + ClsSecurity.GFS("cPIN", "") + ")," + ClsSecurity.GFS("cDistrict", "")
                                                + "," + ClsSecurity.GFS("cState", "")
                                            + ")as 'Address' from tblclientmaster where  " + ClsSecurity.GFS("cClientName", "") + " like '"
                                                    + Alphabet + "%'", "CLIST");

                }
                // Same grid setup as FillGrid. Keep both in step with the column order of the
                // query.
                GrdClientList.ReadOnly = true;
                GrdClientList.DataSource = dt;
                GrdClientList.AllowUserToAddRows = false;
                GrdClientList.Columns[0].Visible = false;
                GrdClientList.RowHeadersVisible = false;
                GrdClientList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
                GrdClientList.Columns[6].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            }

            /// <summary>
            /// Filters by code alone. Any name filter is cleared, not combined.
            /// </summary>
            private void txtClientCode_TextChange(object sender, KeyPressEventArgs e)
            {
                // Runs a full query each time the KDKText raises TextChange.
                FillGrid(txtClientCode.Text.ToString(), "");
            }

            /// <summary>
            /// Filters by name alone. Any code filter is cleared.
            /// </summary>
            private void txtclientName_TextChange(object sender, KeyPressEventArgs e)
            {
                FillGrid("", txtclientName.Text.ToString());
            }

            /// <summary>
            /// Standard form disposal: frees the container if present, then the base form.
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
            /// Builds the layout and wires every event. Load leads to FrmSelectClient_Load,
            /// double-click and KeyPress on the grid lead to selection, TextChange on the two boxes
            /// leads to the filters, and the two buttons lead to select and exit. AcceptButton is
            /// CmdSelect and CancelButton is CmdExit. ControlBox is false, so Exit or Esc closes
            /// the form, and it opens maximized. tbp3 is given 27 columns and one row but no
            /// controls.
            /// </summary>
            private void InitializeComponent()
            {
                this.groupBox1 = new GroupBox();
                this.tbp3 = new TableLayoutPanel();
                this.tableLayoutPanel1 = new TableLayoutPanel();
                this.label1 = new Label();
                this.label2 = new Label();
                this.CmdExit = new Button();
                this.CmdSelect = new Button();
                this.GrdClientList = new DataGridView();
                this.txtClientCode = new KDKText();
                this.txtclientName = new KDKText();
                this.groupBox1.SuspendLayout();
                this.tableLayoutPanel1.SuspendLayout();
                ((ISupportInitialize)this.GrdClientList).BeginInit();
                this.SuspendLayout();
                // 
                // groupBox1
                // 
                this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.groupBox1.Controls.Add(this.tbp3);
                this.groupBox1.Controls.Add(this.tableLayoutPanel1);
                this.groupBox1.Controls.Add(this.CmdExit);
                this.groupBox1.Controls.Add(this.CmdSelect);
                this.groupBox1.Controls.Add(this.GrdClientList);
                this.groupBox1.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.groupBox1.Location = new Point(12, 12);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new Size(785, 448);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "Select Client";
                // 
                // tbp3
                // 
                this.tbp3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.tbp3.ColumnCount = 27;
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.875935F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.495112F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.495112F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.498739F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.498739F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.49874F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.494754F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 3.835979F));
                this.tbp3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 8.465609F));
                this.tbp3.Location = new Point(13, 49);
                this.tbp3.Name = "tbp3";
                this.tbp3.RowCount = 1;
                this.tbp3.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                this.tbp3.Size = new Size(756, 26);
                this.tbp3.TabIndex = 78;
                // 
                // tableLayoutPanel1
                // 
                this.tableLayoutPanel1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.tableLayoutPanel1.ColumnCount = 4;
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.7574F));
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 36.78619F));
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 13.54582F));
                this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 35.65089F));
                this.tableLayoutPanel1.Controls.Add(this.txtClientCode, 1, 0);
                this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
                this.tableLayoutPanel1.Controls.Add(this.label2, 2, 0);
                this.tableLayoutPanel1.Controls.Add(this.txtclientName, 3, 0);
                this.tableLayoutPanel1.Location = new Point(16, 14);
                this.tableLayoutPanel1.Name = "tableLayoutPanel1";
                this.tableLayoutPanel1.RowCount = 1;
                this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
                this.tableLayoutPanel1.Size = new Size(753, 29);
                this.tableLayoutPanel1.TabIndex = 0;
                // 
                // label1
                // 
                this.label1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.label1.AutoSize = true;
                this.label1.Location = new Point(3, 8);
                this.label1.Name = "label1";
                this.label1.Size = new Size(97, 13);
                this.label1.TabIndex = 0;
                this.label1.Text = "Client Code";
                // 
                // label2
                // 
                this.label2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
                this.label2.AutoSize = true;
                this.label2.Location = new Point(383, 8);
                this.label2.Name = "label2";
                this.label2.Size = new Size(96, 13);
                this.label2.TabIndex = 0;
                this.label2.Text = "Name of Client";
                // 
                // CmdExit
                // 
                this.CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.CmdExit.DialogResult = DialogResult.Cancel;
                this.CmdExit.Location = new Point(694, 419);
                this.CmdExit.Name = "CmdExit";
                this.CmdExit.Size = new Size(75, 23);
                this.CmdExit.TabIndex = 3;
                this.CmdExit.Text = "&Exit";
                this.CmdExit.UseVisualStyleBackColor = true;
                this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
                // 
                // CmdSelect
                // 
                this.CmdSelect.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
                this.CmdSelect.Location = new Point(613, 419);
                this.CmdSelect.Name = "CmdSelect";
                this.CmdSelect.Size = new Size(75, 23);
                this.CmdSelect.TabIndex = 2;
                this.CmdSelect.Text = "&Select";
                this.CmdSelect.UseVisualStyleBackColor = true;
                this.CmdSelect.Click += new System.EventHandler(this.CmdSelect_Click);
                // 
                // GrdClientList
                // 
                this.GrdClientList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                this.GrdClientList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.GrdClientList.Location = new Point(18, 79);
                this.GrdClientList.Name = "GrdClientList";
                this.GrdClientList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                this.GrdClientList.Size = new Size(751, 334);
                this.GrdClientList.TabIndex = 1;
                this.GrdClientList.DoubleClick += new System.EventHandler(this.CmdSelect_Click);
                this.GrdClientList.KeyPress += new KeyPressEventHandler(this.GrdClientList_KeyPress);
                // 
                // txtClientCode
                // 
                this.txtClientCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.txtClientCode.LimitMax = 9.9999999999999E+13;
                this.txtClientCode.LimitMin = -9.9999999999999E+13;
                this.txtClientCode.Location = new Point(106, 3);
                this.txtClientCode.MaxLength = 75;
                this.txtClientCode.Name = "txtClientCode";
                this.txtClientCode.ReadOnly = false;
                this.txtClientCode.Size = new Size(271, 22);
                this.txtClientCode.TabIndex = 79;
                this.txtClientCode.TextType = enTextType.typText;
                this.txtClientCode.TextValue = "";
                this.txtClientCode.TextChange += new KeyPressEventHandler(this.txtClientCode_TextChange);
                // 
                // txtclientName
                // 
                this.txtclientName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
                this.txtclientName.LimitMax = 9.9999999999999E+13;
                this.txtclientName.LimitMin = -9.9999999999999E+13;
                this.txtclientName.Location = new Point(485, 3);
                this.txtclientName.MaxLength = 75;
                this.txtclientName.Name = "txtclientName";
                this.txtclientName.ReadOnly = false;
                this.txtclientName.Size = new Size(265, 22);
                this.txtclientName.TabIndex = 1;
                this.txtclientName.TextType = enTextType.typText;
                this.txtclientName.TextValue = "";
                this.txtclientName.TextChange += new KeyPressEventHandler(this.txtclientName_TextChange);
                // 
                // FrmSelectClient
                // 
                this.AcceptButton = this.CmdSelect;
                this.AutoScaleMode = AutoScaleMode.Inherit;
                this.CancelButton = this.CmdExit;
                this.ClientSize = new Size(809, 486);
                this.ControlBox = false;
                this.Controls.Add(this.groupBox1);
                this.Name = "FrmSelectClient";
                this.Text = "Select Client";
                this.WindowState = FormWindowState.Maximized;
                this.Load += new System.EventHandler(this.FrmSelectClient_Load);
                this.groupBox1.ResumeLayout(false);
                this.tableLayoutPanel1.ResumeLayout(false);
                this.tableLayoutPanel1.PerformLayout();
                ((ISupportInitialize)this.GrdClientList).EndInit();
                this.ResumeLayout(false);
            }
        }
    }
}
