/*
 * Edits the commodity list of the current return, keyed by Program.nCodeNo, cFinYear, nPeriod and
 * nReturnID, in a grid whose column positions DesignCommodity fixes and every other method indexes
 * by number. On load the grid is built first and then filled from tblcommoditydetails joined to
 * tblcommoditymaster. Edits pass through CellValueChanged and CellEndEdit, which check the rates
 * and set a hidden changed flag, and CmdSave writes back only flagged rows by deleting and then
 * inserting each one. Deleting a row first asks CheckCommID whether other tables still reference
 * it, Import copies rows from the latest earlier period and reloads the grid, and Print fills a
 * report template. The financial year decides which range of commodity master ids is offered,
 * loaded and printed.
 */
using System;
using System.Data;

using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// The form's DbConnection, Con, is shared by the save, delete, import and print handlers,
    /// while FillComm and CellEndEdit each create their own connection.
    /// </summary>
    public class FrmCommodityDetail : Form
    {
        private GroupBox groupBox1;
        private DataGridView GrdDtlCommodity;
        private Button CmdExit;
        private Button CmdSave;
        private Button CmdImport;
        private Label lblSearch;
        private Button CmdPrint;
        /// <summary>
        /// Set only by the second constructor. With the parameterless constructor it stays null,
        /// and CmdSave then skips the combo refresh.
        /// </summary>
        private ComboBox Cb;

        /// <summary>
        /// Nothing in this class assigns it, so Dispose finds it null and only the base Form's
        /// disposal runs.
        /// </summary>
        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Created together with the form, so every query that uses Con goes through this one
        /// instance for the form's whole lifetime.
        /// </summary>
        DbConnection Con = new DbConnection();

        /// <summary>
        /// Disposes the designer container, if there is one, before the base Form releases its own
        /// controls.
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
        /// Creates the group box, buttons, hint label and grid, and anchors the grid and buttons so
        /// they follow the maximized window. It also wires every grid event that this class
        /// handles. The grid gets no columns here, because DesignCommodity adds them at load.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new GroupBox();
            this.CmdPrint = new Button();
            this.lblSearch = new Label();
            this.CmdImport = new Button();
            this.CmdExit = new Button();
            this.CmdSave = new Button();
            this.GrdDtlCommodity = new DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDtlCommodity)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.CmdPrint);
            this.groupBox1.Controls.Add(this.lblSearch);
            this.groupBox1.Controls.Add(this.CmdImport);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.GrdDtlCommodity);
            this.groupBox1.Location = new Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(768, 465);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details of Commodity";
            this.groupBox1.Enter += new EventHandler(this.groupBox1_Enter);
            // 
            // CmdPrint
            // 
            this.CmdPrint.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdPrint.Location = new Point(586, 423);
            this.CmdPrint.Name = "CmdPrint";
            this.CmdPrint.Size = new Size(54, 23);
            this.CmdPrint.TabIndex = 6;
            this.CmdPrint.Text = "Print";
            this.CmdPrint.UseVisualStyleBackColor = true;
            this.CmdPrint.Click += new EventHandler(this.CmdPrint_Click);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.ForeColor = Color.Red;
            this.lblSearch.Location = new Point(205, 430);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new Size(239, 13);
            this.lblSearch.TabIndex = 5;
            this.lblSearch.Text = "Press F5 Key for Commodity search";
            this.lblSearch.Visible = false;
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.CmdImport.Location = new Point(15, 424);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new Size(165, 24);
            this.CmdImport.TabIndex = 4;
            this.CmdImport.Text = "Import From Last Period";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new EventHandler(this.CmdImport_Click);
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdExit.Location = new Point(700, 422);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new Size(51, 24);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.CmdSave.Location = new Point(646, 422);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new Size(48, 24);
            this.CmdSave.TabIndex = 1;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new EventHandler(this.CmdSave_Click);
            // 
            // GrdDtlCommodity
            // 
            this.GrdDtlCommodity.AllowUserToResizeRows = false;
            this.GrdDtlCommodity.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.GrdDtlCommodity.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdDtlCommodity.Location = new Point(15, 19);
            this.GrdDtlCommodity.Name = "GrdDtlCommodity";
            this.GrdDtlCommodity.Size = new Size(736, 397);
            this.GrdDtlCommodity.TabIndex = 0;
            this.GrdDtlCommodity.CellValueChanged += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellValueChanged);
            this.GrdDtlCommodity.CellDoubleClick += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellDoubleClick);
            this.GrdDtlCommodity.Leave += new EventHandler(this.GrdDtlCommodity_Leave);
            this.GrdDtlCommodity.RowsAdded += new DataGridViewRowsAddedEventHandler(this.GrdDtlCommodity_RowsAdded);
            this.GrdDtlCommodity.CellEndEdit += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellEndEdit);
            this.GrdDtlCommodity.CellClick += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellClick);
            this.GrdDtlCommodity.KeyDown += new KeyEventHandler(this.GrdDtlCommodity_KeyDown);
            this.GrdDtlCommodity.CellEnter += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellEnter);
            this.GrdDtlCommodity.CellContentClick += new DataGridViewCellEventHandler(this.GrdDtlCommodity_CellContentClick);
            // 
            // FrmCommodityDetail
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(792, 516);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "FrmCommodityDetail";
            this.Text = "Details of Commodity";
            this.WindowState = FormWindowState.Maximized;
            this.Load += new EventHandler(this.FrmCommodityDetail_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdDtlCommodity)).EndInit();
            this.ResumeLayout(false);
        }

        public FrmCommodityDetail()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Takes a combo from the caller so that CmdSave can rebind it to this return's saved
        /// commodities. The combo is only held, not added to the form.
        /// </summary>
        public FrmCommodityDetail(ComboBox ComboList)
        {
            // The order relative to InitializeComponent does not matter, because
            // InitializeComponent never reads Cb.
            Cb = ComboList;
            InitializeComponent();
        }
        /// <summary>
        /// Closes at once. Edits flagged in column 12 but not yet saved are not written.
        /// </summary>
        private void CmdExit_Click(object sender, EventArgs e)
        {

            this.Close();
        }
        /// <summary>
        /// Builds the grid and fixes the column indices every other method uses. 0 is the hidden
        /// record id, 1 is Sr., 2 is the commodity, 3 is HSN, 4 is the rate, 5 is the additional
        /// rate, 6-8 are the combos, 9-10 are the marks, 11 is Delete, and 12 is the hidden edit
        /// flag. Adding or reordering a column breaks those indices.
        /// </summary>
        public void DesignCommodity(DataGridView dataGridView1)
        {
            ClsCommon Cls1 = new ClsCommon();
            ClsAuditReport Cls = new ClsAuditReport();

            // Reused twice below, first for the commodity master list and then for the nature
            // list.
            DataTable dt = new DataTable();
            dataGridView1.RowHeadersVisible = false;
            dataGridView1.ColumnHeadersVisible = true;
            // Rows are cleared before columns, so calling this again rebuilds the grid from
            // nothing rather than keeping old cells.
            dataGridView1.Rows.Clear();
            dataGridView1.Columns.Clear();

            // Column 0 holds the tblcommoditydetails nRecID of a saved row and is empty for a row
            // not yet saved. CmdSave and the Delete button both test it.
            ClsCommon.AddColumnText(dataGridView1, "Unid");
            ClsCommon.AddColumnText(dataGridView1, "Sr.No.");

            // Commodity rows with nRecID up to 2756 are offered for years up to 2009. From 2010
            // only rows from 2757 upward or below zero are offered. FillComm and CmdPrint use the
            // same split, so change them together.
            if (ClsCommon.val(Program.cFinYear) <= 2009)
                dt = Con.Execute("Select if(cName='Other',concat(cName,' - ',cCode),cName)as `Name` ,nRecID as `Comm` from tblcommoditymaster where nRecID <=2756  order by cName", "tblcommoditymaster");
            else
                dt = Con.Execute("Select if(cName='Other',concat(cName,' - ',cCode),cName)as `Name` ,nRecID as `Comm` from tblcommoditymaster where  (nRecID >=2757 or nRecID <0)  order by cName", "tblcommoditymaster");


            // The combo value is the master nRecID, so cells in column 2 hold master ids.
            // CellEndEdit looks up cCode with that id, and CmdSave stores it as cCommID. Master
            // rows named 'Other' show "Other - code", so several of them can be told apart.
            ClsCommon.AddColumnCombo(dataGridView1, "Name of Commodity", dt, "Name", "Comm");

            ClsCommon.AddColumnText(dataGridView1, "HSN Code/Code No.", 10);
            ClsCommon.AddColumnText(dataGridView1, "Rate", 5);
            ClsCommon.AddColumnText(dataGridView1, "Additional Rate", 5);
            // Both lists are given as one '|'-separated string. Whatever value the cell then holds
            // is what CmdSave writes to cTrType and cGdsType.
            ClsCommon.AddColumnCombo(dataGridView1, "Type of Transaction", "Sale|Purchase|Both");
            ClsCommon.AddColumnCombo(dataGridView1, "Type of goods", "VAT|Non VAT|Exempt|Capital Goods");
            dt = Con.Execute("Select cName  as `Name` ,nID from tbllistfill WHERE cType ='Comm'", "tbllistfill");
            // Name is both the value and the display member, so the nature text itself, not its
            // nID, ends up in cCommNature.
            ClsCommon.AddColumnCombo(dataGridView1, "Nature of Commodities", dt, "Name", "Name");
            ClsCommon.AddColumnText(dataGridView1, "Trade Mark", 50);
            ClsCommon.AddColumnText(dataGridView1, "ISI Mark", 50);
            // Column 11. Clicks on it are handled in GrdDtlCommodity_CellClick.
            ClsCommon.AddColumnDelBtn(dataGridView1, "Delete");
            // Column 12, the change flag. CellEndEdit sets it to "1" and CmdSave clears it.
            ClsCommon.AddColumnText(dataGridView1, "EditID", 2);
            dataGridView1.Columns[0].Visible = false;
            dataGridView1.Columns[12].Visible = false;

            // Widths are fractions of the grid width. Column 2 also fills any space left over and
            // never shrinks below 100.
            dataGridView1.Columns[1].Width = (int)Convert.ToInt16(0.07 * dataGridView1.Width);
            // Worked example at the design width of 736: 0.07 * 736 = 51.52 rounds to 52 for Sr.,
            // and 0.2 * 736 = 147.2 rounds to 147 here. Fill sizing below can then widen column 2
            // further.
            dataGridView1.Columns[2].Width = (int)Convert.ToInt16(0.2 * dataGridView1.Width);
            dataGridView1.Columns[3].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[4].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[5].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[6].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[7].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[8].Width = (int)Convert.ToInt16(0.2 * dataGridView1.Width);
            dataGridView1.Columns[9].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[10].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[11].Width = (int)Convert.ToInt16(0.1 * dataGridView1.Width);
            dataGridView1.Columns[1].ReadOnly = true;
            ClsCommon.GrdReadOnlyCol(dataGridView1, 1, true);
            // HSN is read-only, so it is filled only by the lookup in CellEndEdit, from loaded
            // data or from the search form.
            ClsCommon.GrdReadOnlyCol(dataGridView1, 3, true);
            dataGridView1.Columns[2].MinimumWidth = 100;
            dataGridView1.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;



            // Leaves one empty row ready for input.
            dataGridView1.Rows.Add(1);
        }

        /// <summary>
        /// Runs once when the form first loads, after both constructors have already built the
        /// controls.
        /// </summary>
        private void FrmCommodityDetail_Load(object sender, EventArgs e)
        {
            // Only the form's own background changes. The grid and buttons keep their own colours.
            this.BackColor = SystemColors.GradientInactiveCaption;
            // The grid must be built before FillComm, which writes cells by column index.
            DesignCommodity(GrdDtlCommodity);
            FillComm();
        }

        #region  ---  Save Button  ----

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // When CheckLock fails, the method returns before any row is looked at or written.
            if (!Program.CheckLock()) return;
            ClsCommon Cls1 = new ClsCommon();
            // Declared as a double. It is stored back into column 0 at the end of each row, and
            // the next save converts it to an int again.
            double nReturnRecid = 0;
            int i;
            // The empty placeholder row at the bottom has no commodity in column 2, so the first
            // test skips it.
            for (i = 0; i < GrdDtlCommodity.Rows.Count; i++)
            {
                // Only rows that have a commodity and are flagged "1" in hidden column 12 are
                // written. CellEndEdit sets that flag, so rows that were never edited are not
                // saved again.
                if (GrdDtlCommodity[2, i].Value + "" != "" && GrdDtlCommodity.Rows[i].Cells[12].Value + "" == "1")
                {
                    // Worked example: if the table's highest nRecID is 41, the first new row gets
                    // 42. Because that row is inserted before the loop moves on, a second new row
                    // in the same save gets 43.
                    if (GrdDtlCommodity[0, i].Value + "" == "")
                    {
                        // A new row gets max+1 over the whole table, not only over this return.
                        nReturnRecid = (Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails")));
                    }
                    else
                    {
                        // A saved row keeps its id, so the delete below removes exactly its
                        // earlier copy.
                        nReturnRecid = Convert.ToInt32(GrdDtlCommodity[0, i].Value);
                    }
                    // Saving is delete-then-insert by nRecID, so an edited row replaces its stored
                    // copy under the same id.
                    Con.ExecuteResult("Delete From  tblcommoditydetails Where nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod + " and nReturnID=" + Program.nReturnID + "  and nRecID=" + nReturnRecid);

                    // The column order differs from the grid. cAddRate, taken from grid column 5,
                    // is the last value.
                    Con.Execute("insert into  tblcommoditydetails" +
                                "( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID , cRate , cTrType , cGdsType , cCommNature , cTradeMark , cISIMark,cAddRate ) values ( '" +
                                nReturnRecid + "','" +
                                Program.nCodeNo + "','" +
                                Program.cFinYear + "','" +
                                Program.nPeriod + "','" +
                                Program.nReturnID + "','" +
                                SqlText(GrdDtlCommodity[2, i].Value) + "','" +
                                SqlText(GrdDtlCommodity[4, i].Value) + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[6, i].Value + "") + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[7, i].Value + "") + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[8, i].Value + "") + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[9, i].Value + "") + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[10, i].Value + "") + "','" +
                                ClsCommon.Txt(GrdDtlCommodity[5, i].Value + "") + "')");
                    // Clearing the flag and storing the id makes the next save update this row
                    // rather than insert it again.
                    GrdDtlCommodity.Rows[i].Cells[12].Value = "";
                    // From now on this row counts as saved. A later delete can remove it from the
                    // table, and a later save replaces it rather than adding a new id.
                    GrdDtlCommodity.Rows[i].Cells[0].Value = nReturnRecid;
                }
            }
            // The combo passed to the second constructor is rebound after every save. Its items
            // show "( rate+additional rate )name".
            if (Cb != null)
            {
                // The inner join lists only detail rows whose cCommID matches a master row. Worked
                // example: rate "4.00", additional rate "1.00" and name X give "( 4.00+1.00 )X".
                // The combo value is the detail row's nRecID, not the master id.
                DataTable dt = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI Inner join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '" + Program.nCodeNo + "'" +
                                           "and nFinYear = '" + Program.cFinYear + "' and nReturnID=" + Program.nReturnID + " and nPeriod =" + Program.nPeriod + " ", "DATA");
                // DataSource is assigned first, and then the value and display members are pointed
                // at the two aliased columns of the result.
                Cb.DataSource = dt;
                Cb.ValueMember = "cCommID";
                Cb.DisplayMember = "CNAME";
            }

        }
        #endregion


        /// <summary>
        /// Allows digits and backspace (8) and stops input once the cell holds 14 characters.
        /// </summary>
        private void txtEdit_KeyPress(object sender, KeyPressEventArgs e)
        {

            // EditedFormattedValue includes text typed but not yet committed. Once the cell holds
            // 14 characters, a 15th key is swallowed silently and only backspace still works.
            if (GrdDtlCommodity.Rows[GrdDtlCommodity.CurrentCell.RowIndex].Cells[GrdDtlCommodity.CurrentCell.ColumnIndex].EditedFormattedValue.ToString().Length >= 14 && e.KeyChar != 8)
            {
                e.Handled = true;
            }
            else
            {
                // Every non-digit except backspace, a decimal point included, shows the message
                // and is swallowed.
                if ((e.KeyChar < '0' || e.KeyChar > '9') && e.KeyChar != 8)
                {
                    MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    e.Handled = true;
                }
                else
                {
                    // Digits and backspace pass through to the cell unchanged.
                    e.Handled = false;
                }
            }
        }

        #region  ----- Postdes commodity code  ---- id 2757 and  extra 

        /// <summary>
        /// Reloads the grid from the database for the current return. Load and the end of CmdImport
        /// both call it.
        /// </summary>
        private void FillComm()
        {
            DataTable dt = new DataTable();
            // A separate connection, so the @a counter set below belongs to Conn's session alone.
            DbConnection Conn = new DbConnection();
            // Resets the session variable @a that the queries below increment to number the Sr
            // column. It must run on the same connection, Conn, before those queries.
            Conn.Execute("select @a :=0");
            // Removes all loaded rows. The columns built by DesignCommodity stay.
            GrdDtlCommodity.Rows.Clear();
            // The same year boundary as DesignCommodity (<= 2009 against >= 2010), so loaded ids
            // always belong to the range the combo offers.
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
                // From 2010, if the return still holds commodities from the 1-2756 range, the
                // mapping form opens and the grid stays empty. Those rows have to be mapped before
                // they can be edited here.
                dt = Conn.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    // The mapping form is shown as an MDI child of Program.Fm and is not modal, so
                    // this method returns with the grid left empty.
                    FrmCommdityMapping Fs = new FrmCommdityMapping();
                    ClsCommon.CloseAllForm(Fs);
                    Fs.MdiParent = Program.Fm;
                    Fs.Show();
                }
                else
                {
                    // Only details whose master id is 2757 or higher, or below zero, are read.
                    // These match the ids the post-2009 combo can display.
                    dt = Conn.Execute("Select TBL.nRecID,@a :=@a+1 as `Sr`,TBL.cCommId as `Comm`,MAS.cCode as `HSN`,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and( MAS.nRecID >=2757 or MAS.nRecID <0)  order By TBL.nRecid", "DATA");
                    if (dt.Rows.Count > 0)
                    {
                        // Each Rows.Add inserts above the user's new-row placeholder, so grid row
                        // i lines up with data row i. Every call also raises RowsAdded.
                        for (int i = 0; i < dt.Rows.Count; i++)
                        {
                            GrdDtlCommodity.Rows.Add(1);
                            GrdDtlCommodity[0, i].Value = dt.Rows[i]["nRecID"];
                            GrdDtlCommodity[1, i].Value = dt.Rows[i]["Sr"];
                            GrdDtlCommodity[2, i].Value = dt.Rows[i]["Comm"];
                            GrdDtlCommodity[3, i].Value = dt.Rows[i]["HSN"];
                            GrdDtlCommodity[4, i].Value = dt.Rows[i]["cRate"];
                            GrdDtlCommodity[5, i].Value = dt.Rows[i]["cAddRate"];
                            GrdDtlCommodity[6, i].Value = dt.Rows[i]["cTrType"];
                            GrdDtlCommodity[7, i].Value = dt.Rows[i]["cGdsType"];
                            GrdDtlCommodity[8, i].Value = dt.Rows[i]["cCommNature"];
                            GrdDtlCommodity[9, i].Value = dt.Rows[i]["cTradeMark"];
                            GrdDtlCommodity[10, i].Value = dt.Rows[i]["cISIMark"];

                        }
                    }
                }

            }
            else
            {
                // Before 2010 there is no id filter, so every stored commodity of the return is
                // loaded.
                dt = Conn.Execute("Select TBL.nRecID,@a :=@a+1 as `Sr`,TBL.cCommId as `Comm`,MAS.cCode as `HSN`,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + "  order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        GrdDtlCommodity.Rows.Add(1);
                        GrdDtlCommodity[0, i].Value = dt.Rows[i]["nRecID"];
                        GrdDtlCommodity[1, i].Value = dt.Rows[i]["Sr"];
                        GrdDtlCommodity[2, i].Value = dt.Rows[i]["Comm"];
                        GrdDtlCommodity[3, i].Value = dt.Rows[i]["HSN"];
                        GrdDtlCommodity[4, i].Value = dt.Rows[i]["cRate"];
                        GrdDtlCommodity[5, i].Value = dt.Rows[i]["cAddRate"];
                        GrdDtlCommodity[6, i].Value = dt.Rows[i]["cTrType"];
                        GrdDtlCommodity[7, i].Value = dt.Rows[i]["cGdsType"];
                        GrdDtlCommodity[8, i].Value = dt.Rows[i]["cCommNature"];
                        GrdDtlCommodity[9, i].Value = dt.Rows[i]["cTradeMark"];
                        GrdDtlCommodity[10, i].Value = dt.Rows[i]["cISIMark"];

                    }
                }
            }
            // SetReIndex is applied to column 1, the Sr. column, once the load is finished.
            ClsCommon.SetReIndex(GrdDtlCommodity, 1);
        }
        /// <summary>
        /// Fires for each row FillComm adds and whenever the user starts a new row, so column 1 is
        /// passed to SetReIndex again after every addition.
        /// </summary>
        private void GrdDtlCommodity_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ClsCommon.SetReIndex(GrdDtlCommodity, 1);
        }
        private void GrdDtlCommodity_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // A header click has RowIndex -1 and does nothing.
            if (e.RowIndex == -1)
                return;

            // Column 11 is the Delete button. The last row is the new-row placeholder and is
            // ignored.
            if (e.ColumnIndex == 11 && GrdDtlCommodity.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
            {

                if (e.RowIndex < 0)
                {
                    return;
                }


                // No confirmation is shown unless CheckLock passes first.
                if (!Program.CheckLock()) return;
                // The DialogResult is compared by its name, so only a Yes answer goes ahead.
                if (MessageBox.Show("Are You Sure...????  You want to Delete Current Record", "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk).ToString() == "Yes")
                {
                    // Prefixing "0" turns an empty id into 0, and "057" parses as 57. Deletion
                    // goes ahead only when CheckCommID finds no other form using the id.
                    if (CheckCommID(Con, Convert.ToInt32("0" + GrdDtlCommodity[0, e.RowIndex].Value)))
                    {
                        if (GrdDtlCommodity[0, e.RowIndex].Value + "" != "")
                        {
                            // Rows that were never saved have no id, so they are only removed from
                            // the grid.
                            Con.Execute("Delete From tblcommoditydetails where nRecId =" + GrdDtlCommodity[0, e.RowIndex].Value);
                        }
                        // The grid row is removed whether or not it was ever saved. Column 1 is
                        // then passed to SetReIndex.
                        GrdDtlCommodity.Rows.RemoveAt(e.RowIndex);

                        ClsCommon.SetReIndex(GrdDtlCommodity, 1);
                    }
                    else
                    {
                        MessageBox.Show("Commodity in use, Can't Delete Current Record", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    }
                }
            }



        }
        /// <summary>
        /// Makes a cell value fit inside a single-quoted SQL literal by doubling backslashes and
        /// single quotes, so a\b'c becomes a\\b''c. A null value becomes "" because null + "" is
        /// "".
        /// </summary>
        private static string SqlText(object value)
        {
            return (value + "").Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// Returns false at the first table that references the id for the current dealer, year,
        /// period, return and office. It returns true only when all of them return a count of zero.
        /// </summary>
        private bool CheckCommID(DbConnection Con, int nCommID)
        {

            // The caller passes the grid's column 0 value, which is the tblcommoditydetails
            // nRecID, not the master commodity id. Each count is also limited to
            // Program.nOfficeID, which the detail table queries in this class do not filter on.
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblCompTax where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblFormC where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblFormE where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblFormFH where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblFormXXXVIII where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblInterStateDetails where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblTaxInterStateSales where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;

            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblIntPur where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select count(*) From tblListCredit where nCommID=" + nCommID + " and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID= " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblPurReg where nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            // Only quantitative entries whose cFieldType starts with 'q' count as a use.
            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblQuantitative Where LEft(cFieldType,1)='q' And nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;

            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblSalesReturn where nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblSaleStateDetails where nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblPurUnRegister where nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;

            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblritcdetails where nCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;

            // This table keys the commodity as cCommID.
            if (Convert.ToInt16(Con.ExecuteResult("Select Count(*) From tblformxxi where cCommID=" + nCommID + " And nCodeNo =" + Program.nCodeNo + " And nFinYear = '" + Program.cFinYear + "' And nPeriod = " + Program.nPeriod + " And nReturnID= " + Program.nReturnID + " And nOfficeID = " + Program.nOfficeID)) > 0)
                return false;
            // Reached only when every count above was zero.
            return true;
        }
        /// <summary>
        /// Runs once each time a cell edit is committed. It can change the edited row's HSN and
        /// rate cells, and it always sets the row's change flag.
        /// </summary>
        private void GrdDtlCommodity_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {

            // A new connection is made on every edit for the two lookups below.
            DbConnection Conn = new DbConnection();
            string vDesc = "";
            // Choosing a commodity copies its code from the master into the HSN column.
            if (e.ColumnIndex == 2)
            {
                if (e.RowIndex == -1)
                    return;

                if ((GrdDtlCommodity[2, e.RowIndex].Value + "") != "")
                {
                    // The master nRecID stored in column 2 selects cCode. If no master row
                    // matches, whatever ExecuteResult returns is written to HSN.
                    vDesc = Conn.ExecuteResult("Select cCode From  tblcommoditymaster Where nRecId =" + GrdDtlCommodity[2, e.RowIndex].Value);
                    GrdDtlCommodity[3, e.RowIndex].Value = vDesc;

                }
            }
            // After the additional rate is edited, another saved row in this return with the same
            // commodity, rate and additional rate counts as a duplicate. Both rate cells are then
            // cleared.
            if (e.ColumnIndex == 5)
            {
                // The row's own id goes in through the ? parameter, so a saved row does not match
                // itself. The check runs before the two-decimal formatting below, so it compares
                // the cell text as it stands at this moment.
                if (Convert.ToInt16(Conn.ExecuteResult("Select count(*) from tblcommoditydetails where  nCodeNo = " + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and cCommID ='" + SqlText(GrdDtlCommodity[2, e.RowIndex].Value) + "' and cRate = '" + SqlText(GrdDtlCommodity[4, e.RowIndex].Value) + "' and cAddRate = '" + SqlText(GrdDtlCommodity[5, e.RowIndex].Value) + "' and nRecID <> ?", new object[] { ClsCommon.val(GrdDtlCommodity[0, e.RowIndex].Value + "") })) > 0)
                {
                  MessageBox.Show("Duplicate entry, Please check and try again!!!", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        GrdDtlCommodity[4, e.RowIndex].Value = "";
                        GrdDtlCommodity[5, e.RowIndex].Value = "";
                        // Returns early, so neither the rate formatting nor the change flag below
                        // runs for a rejected duplicate.
                        return;
                }
            }
            if (e.ColumnIndex == 5 || e.ColumnIndex == 4)
            {
                // Both rates are normalised to two decimals, so 12.5 becomes "12.50", also the one
                // not edited, which a saved row holds as read back (12.5). The string comparisons
                // below depend on this format.
                GrdDtlCommodity[4, e.RowIndex].Value = ClsCommon.val(GrdDtlCommodity[4, e.RowIndex].Value + "").ToString("0.00");
                GrdDtlCommodity[5, e.RowIndex].Value = ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value + "").ToString("0.00");

                // An additional rate is expected only with a rate of 4.00 or 12.50. Anything else
                // asks for confirmation, and answering No clears it.
                if (GrdDtlCommodity[4, e.RowIndex].Value.ToString() != "4.00" && GrdDtlCommodity[4, e.RowIndex].Value.ToString() != "12.50")
                {
                    // The confirmation appears only when an additional rate greater than zero was
                    // entered with some other rate.
                    if (ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value + "") > 0)
                        if (MessageBox.Show("Additional Rate applicable only on 4% or 12.5% \n\nDo you want continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                            GrdDtlCommodity[5, e.RowIndex].Value = "";
                }
                else if (GrdDtlCommodity[4, e.RowIndex].Value + "" == "4.00" && (GrdDtlCommodity[5, e.RowIndex].Value + "" != "0.50" && ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value + "") != 0))
                {
                    // The expected additional rate on 4% is 0.5 or 1, depending on
                    // CheckLockPeriod. Only the message changes, since the condition above still
                    // tests for "0.50".
                    if (!Program.CheckLockPeriod())
                    {
                        if (MessageBox.Show("Additional Rate 0.5% applicable only on 4% \n\nDo you want continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                            GrdDtlCommodity[5, e.RowIndex].Value = "";
                    }
                    else
                    {
                        if (MessageBox.Show("Additional Rate 1% applicable only on 4% \n\nDo you want continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                            GrdDtlCommodity[5, e.RowIndex].Value = "";

                    }
                }
                else if (GrdDtlCommodity[4, e.RowIndex].Value + "" == "12.50" && (GrdDtlCommodity[5, e.RowIndex].Value + "" != "1.00" && ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value + "") != 0))
                {
                    if (MessageBox.Show("Additional Rate 1% applicable only on 12.50% \n\nDo you want continue?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question).ToString().ToUpper() == "NO")
                        GrdDtlCommodity[5, e.RowIndex].Value = "";
                }
            }
            // Any finished edit marks the row as changed, so CmdSave writes it.
            GrdDtlCommodity[12, e.RowIndex].Value = "1";
            ClsCommon.CheckFields("2", e.RowIndex, GrdDtlCommodity);
        }
        #endregion

        /// <summary>
        /// Runs on every committed cell value, including those written by FillComm and by this
        /// handler's own resets.
        /// </summary>
        private void GrdDtlCommodity_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // Rates outside 0-100 are rejected and reset to "0".
            if (e.ColumnIndex == 4)
            {
                // A value that val turns into 0 skips the range check entirely.
                if ((ClsCommon.val(GrdDtlCommodity[4, e.RowIndex].Value + "") + "") != "0")
                {
                    // Worked example: 150 or -3 shows the message and resets the cell to "0". That
                    // reset raises this event again, and the zero test above then stops it.
                    if (ClsCommon.val(GrdDtlCommodity[4, e.RowIndex].Value.ToString()) > 100 || ClsCommon.val(GrdDtlCommodity[4, e.RowIndex].Value.ToString()) < 0)
                    {
                        MessageBox.Show("Invalid Rate value, Please check it and try again.", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GrdDtlCommodity[4, e.RowIndex].Value = "0";
                    }
                }
            }
            else if (e.ColumnIndex == 5)
            {
                if ((ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value + "") + "") != "0")
                {
                    if (ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value.ToString()) > 100 || ClsCommon.val(GrdDtlCommodity[5, e.RowIndex].Value.ToString()) < 0)
                    {
                        MessageBox.Show("Invalid Rate value, Please check it and try again.", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        GrdDtlCommodity[5, e.RowIndex].Value = "0";
                    }
                }
            }
        }
        private void CmdImport_Click(object sender, EventArgs e)
        {
            // Nothing is copied when CheckLock fails.
            if (!Program.CheckLock()) return;
            DataTable dt = new DataTable();
            // Builds a sort key so the latest earlier period comes first. Periods 1-12 map to
            // nPeriod*10 (3 gives 30), 13-16 to (nPeriod-12)*30+1 (13 gives 31, 16 gives 121), and
            // anything else to 121. Rows sort by year descending, then by this key, so row 0 is
            // the source period.
            dt = Con.Execute("Select if(nPeriod<13,nPeriod*10,if(nPeriod<17,(nPeriod-12)*30+1,121))Last ,nFinYear,nPeriod from tblreturnperiod where nCodeNo=" + Program.nCodeNo + " and ((nFinYear='" + Program.cFinYear + "' and nPeriod<" + Program.nPeriod + ") or (nFinYear<'" + Program.cFinYear + "')) order by 2 desc,1 desc", "DATA");
            // No earlier period for this dealer means there is nothing to import.
            if (dt.Rows.Count == 0) return;
            string vType;
            // The highest return type filed for the source period is used as its nReturnID when
            // reading its commodities. It is 0 if none is found.
            vType = Con.ExecuteResult("Select ifnull(Max(nReturnType),0) from tblreturnperiod Where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + dt.Rows[0]["nFinYear"] + "' and nPeriod =" + dt.Rows[0]["nPeriod"]);


            // The query string reads dt.Rows[0] before dt is assigned the result, so the source
            // year and period are still taken from the period list.
            dt = Con.Execute("Select * from tblcommoditydetails Where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + dt.Rows[0]["nFinYear"] + "' and nPeriod =" + dt.Rows[0]["nPeriod"] + " and nReturnID=" + vType + "  order By nRecid", "DATA");
            for (int i = 0; i < dt.Rows.Count; i++)
            {


                // A source row is skipped when the current return already has the same commodity,
                // rate and additional rate. Re-running the import therefore adds no duplicates.
                if (Con.ExecuteResult("Select count(*) from tblcommoditydetails Where  cCommID='" + SqlText(dt.Rows[i]["cCommID"]) +
                    "' and cRate='" + SqlText(dt.Rows[i]["cRate"]) + "' and cAddRate='" + SqlText(dt.Rows[i]["cAddRate"]) + "' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod +
                    " and nReturnID=" + Program.nReturnID + "  order By nRecid") == "0")
                {
                    // Each inserted row takes a fresh max+1 id, so rows copied earlier in this
                    // loop push the next id up.
                    int nRecIDInner = (Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails")));

                    // Every source field is copied as it is. Only the id and the five key columns
                    // are replaced with the current return's values.
                    Con.Execute("insert into  tblcommoditydetails " +
                                 " ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID , cRate , cTrType , cGdsType , cCommNature , cTradeMark , cISIMark,cAddRate ) values ( '" +
                                 nRecIDInner + "','" +
                                 Program.nCodeNo + "','" +
                                 Program.cFinYear + "','" +
                                 Program.nPeriod + "','" +
                                 Program.nReturnID + "','" +
                                 SqlText(dt.Rows[i]["cCommID"]) + "','" +
                                 SqlText(dt.Rows[i]["cRate"]) + "','" +
                                 SqlText(dt.Rows[i]["cTrType"]) + "','" +
                                 SqlText(dt.Rows[i]["cGdsType"]) + "','" +
                                 SqlText(dt.Rows[i]["cCommNature"]) + "','" +
                                 SqlText(dt.Rows[i]["cTradeMark"]) + "','" +
                                 SqlText(dt.Rows[i]["cISIMark"]) + "','" +
                                 SqlText(dt.Rows[i]["cAddRate"]) + "')");

                }
            }
            // Reloads the grid from the database, because the import writes directly to the table
            // and never touches the grid.
            FillComm();
        }

        /// <summary>
        /// Wired to CellContentClick, but the body is empty.
        /// </summary>
        private void GrdDtlCommodity_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Wired to CellDoubleClick, but the body is empty.
        /// </summary>
        private void GrdDtlCommodity_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void GrdDtlCommodity_KeyDown(object sender, KeyEventArgs e)
        {
            // Every key other than F5 passes through to the grid unchanged.
            if (e.KeyCode == Keys.F5)
            {
                // F5 opens the commodity search only from the commodity or HSN column.
                if (GrdDtlCommodity.CurrentCell.ColumnIndex == 3 || GrdDtlCommodity.CurrentCell.ColumnIndex == 2)
                {
                    // The search form receives the grid itself. The static vTypeC is set after the
                    // form is built but before ShowDialog, and ShowDialog blocks until the search
                    // closes.
                    FrmCommoditySearch Fs = new FrmCommoditySearch(GrdDtlCommodity);
                    FrmCommoditySearch.vTypeC = "OLDCOMM";
                    Fs.ShowDialog();
                }
            }
        }

        private void GrdDtlCommodity_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // The hint is shown only while a searchable column has focus.
            this.lblSearch.Visible = (e.ColumnIndex == 2 || e.ColumnIndex == 3);
        }

        /// <summary>
        /// Hides the hint whenever focus leaves the grid, even if the current cell is still in a
        /// searchable column.
        /// </summary>
        private void GrdDtlCommodity_Leave(object sender, EventArgs e)
        {
            this.lblSearch.Visible = false;
        }

        /// <summary>
        /// Wired to the group box's Enter event, but the body is empty.
        /// </summary>
        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void CmdPrint_Click(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();
            // Writes into table 100 of the report template. Data starts at row 2, and a row is
            // added whenever the template runs out.
            KDKWord.KDKWord Word = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Commdity List.ZEN");

            // Uses the same year split as FillComm, so the printout matches the grid.
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
                dt = Con.Execute("Select TBL.nRecID,@a :=@a+1 as `Sr`,TBL.cCommId as `Comm`,MAS.cCode as `HSN`,MAS.cName as `CNAME` from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo="
                    + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and( MAS.nRecID >=2757 or MAS.nRecID <0)  order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        // Worked example: if template table 100 has 3 rows, item 0 goes to row 2
                        // unchanged. Item 1 targets row 3, and because 3 >= 3 a row is added
                        // first.
                        if (i + 2 >= Word.ctl.Tables.GetItem(100).Rows.Count)
                            Word.AddTableRow(100, i + 2);
                        // The printed serial number is i + 1. The Sr value the query selects is
                        // not printed.
                        Word.TableText(100, (i + 2), 1, (i + 1).ToString());
                        Word.TableText(100, (i + 2), 2, dt.Rows[i]["CNAME"].ToString());
                        Word.TableText(100, (i + 2), 3, dt.Rows[i]["HSN"].ToString());
                    }
                }
            }
            else 
            {
                // Before 2010 the printout lists every stored commodity, matching what FillComm
                // loads for those years.
                dt = Con.Execute("Select TBL.nRecID,@a :=@a+1 as `Sr`,TBL.cCommId as `Comm`,MAS.cCode as `HSN`,MAS.cName as `CNAME` from tblcommoditydetails as TBL Inner join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + "  order By TBL.nRecid", "DATA");
                if (dt.Rows.Count > 0)
                {
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        if (i + 2 >= Word.ctl.Tables.GetItem(100).Rows.Count)
                            Word.AddTableRow(100, i + 2);
                        Word.TableText(100, (i + 2), 1, (i + 1).ToString());
                        Word.TableText(100, (i + 2), 2, dt.Rows[i]["CNAME"].ToString());
                        Word.TableText(100, (i + 2), 3, dt.Rows[i]["HSN"].ToString());
                    }
                }
            }
            // Shows the filled template.
            Word.ShowWord();
        }

    }
}
