/*
 * Maintains the list of credit notes issued for the current return in an editable grid, stored in
 * tbllistcredit. Each query is scoped by the company code, financial year, period, return and
 * office held on Program. On load, FnListOfCNoteIssue builds the fifteen grid columns and
 * FillRecord then fills them by column index, so both must keep the same column order. Editing a
 * cell sets a flag in hidden column 14, and Save writes back only flagged rows that have every
 * required field. The delete button column removes a row from both the grid and the table.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CYLAVIK.Forms
{
    /// <summary>
    /// Column indices used throughout are 0 record id, 1 Sr.No, 2 note date, 3 purchaser, 4
    /// address, 5 TIN, 6 commodity, 7 note number, 8 invoice date, 9 to 12 amounts, 13 delete
    /// button and 14 edit flag.
    /// </summary>
    public class FrmListOfCerditNoteIssued : Form
    {
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.DataGridView GrdListOfCreditNote;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.ComponentModel.IContainer components = null;

        public FrmListOfCerditNoteIssued()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clears the given grid and rebuilds every column, so any rows it held are discarded. The
        /// two combo columns are bound to lookup tables fetched here, and stored ids only show a
        /// name if they appear in those lookups.
        /// </summary>
        public void FnListOfCNoteIssue(DataGridView GrdListOfCreditNote)
        {
            ClsCommon objclscommon = new ClsCommon();
            
            DataTable dt = new DataTable();
            DbConnection objDBConnection = new DbConnection();
            ClsAuditReport objClsAudit = new ClsAuditReport();

            GrdListOfCreditNote.RowHeadersVisible = false;
            GrdListOfCreditNote.ColumnHeadersVisible = true;
            GrdListOfCreditNote.Rows.Clear();
           
            GrdListOfCreditNote.Columns.Clear();
            
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Unid");
             ClsCommon.AddColumnText (GrdListOfCreditNote, "Sr.No");
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Date of Credit note * ", 10);
             // The purchaser list holds only customers of type CUST for the current code number,
             // and the combo stores nRecID while showing the name.
             dt=objDBConnection.Execute("Select cName  as `Name` ,nRecID from tblcustomer Where  nCodeno ="+  Program.nCodeNo  +" and cType ='CUST'  ","tbllistfill" );
             ClsCommon.AddColumnCombo(GrdListOfCreditNote, "Name of Purchaser * " , dt, "Name", "nRecID");
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Address", 14);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "TIN", 11);
             
             // Each commodity label is built as "(cRate+cAddRate)name", so rate 5, additional rate
             // 1 and name X show as "(5+1)X". The stored value is the commodity detail's nRecID
             // for the current year, return and period.
             dt = objDBConnection.Execute("select Concat('(', GI.cRate,'+',GI.cAddRate,')',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID Where nCodeNo = '"+Program.nCodeNo +"'and nFinYear = '" +Program.cFinYear +"' and nReturnID="+Program.nReturnID +" and nPeriod ="+ Program.nPeriod +" ","DATA");
             ClsCommon.AddColumnCombo(GrdListOfCreditNote, "Name of Commodity *", dt, "CNAME", "cCommID");
             ClsCommon.AddColumnText(GrdListOfCreditNote, "No of credit note", 14);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Date of Invoice", 10);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Sale invoice excl tax", 14);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Amount of tax" , 14);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Amount excl tax of credit note * ", 14);
             ClsCommon.AddColumnText(GrdListOfCreditNote, "Amount of tax *", 14);
             ClsCommon.AddColumnDelBtn(GrdListOfCreditNote, "Delete"  );
             ClsCommon.AddColumnText(GrdListOfCreditNote, "EditId");
             // Column 0 holds the database id and column 14 holds the edit flag, so both are
             // hidden.
             GrdListOfCreditNote.Columns[0].Visible = false;
             GrdListOfCreditNote.Columns[14].Visible = false;
             // Widths are fractions of the grid width, so on the designer's 756 pixels column 1
             // gets Convert.ToInt16(52.92) = 53 and column 6 gets 227.
             GrdListOfCreditNote.Columns[1].Width = Convert.ToInt16((0.07) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[2].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[3].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[4].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[5].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[6].Width = Convert.ToInt16((0.3) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[7].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[8].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[9].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[10].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[11].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[12].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);
             GrdListOfCreditNote.Columns[13].Width = Convert.ToInt16((0.1) * GrdListOfCreditNote.Width);

             GrdListOfCreditNote.Columns[1].ReadOnly = true;
             ClsCommon.GrdReadOnlyCol(GrdListOfCreditNote, 1, true);
             ClsCommon.GrdReadOnlyCol(GrdListOfCreditNote, 4, true);
             ClsCommon.GrdReadOnlyCol(GrdListOfCreditNote, 5, true);
             GrdListOfCreditNote.Columns[2].MinimumWidth = 100;
             // Column 2 fills the space left over, with a floor of 100 pixels, so its fixed width
             // above is overridden.
             GrdListOfCreditNote.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
             GrdListOfCreditNote.Rows.Add(1);
        }
       
        private void FrmListOfCerditNoteIssued_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // The columns must exist before FillRecord writes into cells by index.
            FnListOfCNoteIssue( GrdListOfCreditNote);
            FillRecord();
        }

        /// <summary>
        /// Doubles each backslash and each single quote so grid text can sit inside a quoted SQL
        /// literal, turning O'Ne\ into O''Ne\\. A null value becomes an empty string.
        /// </summary>
        private static string SqlText(object value)
        {
            return Convert.ToString(value).Replace("\\", "\\\\").Replace("'", "''");
        }

        private void CmdSave_Click(object sender, EventArgs e)
        {
            // Saving stops when Program.CheckLock returns false.
            if (!Program.CheckLock()) return;
            DbConnection objDBConnection = new DbConnection();
            double dblRecID = 0;
            for (int i = 0; i <= (GrdListOfCreditNote.Rows.Count - 1); i++)
            {
                // A row is written only when the note date, purchaser, commodity and both credit
                // note amounts are filled in, and its edit flag is "1". Loaded rows that were
                // never edited are skipped.
                if (GrdListOfCreditNote[2, i].Value  + "" != "" && GrdListOfCreditNote[3, i].Value + "" != "" && GrdListOfCreditNote[6, i].Value + "" != "" && GrdListOfCreditNote[11, i].Value + "" != "" && GrdListOfCreditNote[12, i].Value + "" != "" && GrdListOfCreditNote.Rows[i].Cells[14].Value  +"" == "1")
                {
                    // check for edit Mode
                    if ((GrdListOfCreditNote[0, i].Value + "" == "") )
                    {
                        // A row with no id in column 0 is new, so it takes the next id after the
                        // current maximum, or 1 when the table is empty.
                        dblRecID = (Convert.ToInt32(objDBConnection.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tbllistcredit")));
                    }
                    else
                    {
                        dblRecID = Convert.ToInt32(GrdListOfCreditNote[0, i].Value);   //show edit Row ID
                    }

                    // Deleting and then inserting with the same id acts as an update for edited
                    // rows. For new ids the delete finds nothing.
                    objDBConnection.ExecuteResult("Delete From  tbllistcredit Where nCodeNo =" + Program.nCodeNo + "  and nRecID=" + dblRecID + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + " ");

                    // All values go in as quoted text. Dates pass through SqlText and numbers
                    // through ClsCommon.val.
                    objDBConnection.Execute("insert into  tbllistcredit  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID,cDate ,nPurID , nCommID , nNo ,cDateInvoice,nExcAmtSale ,nAmountTax , nAmountExTaxCr , nAmountTaxCr) values ( '" + dblRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(GrdListOfCreditNote[2, i].Value) + "','" + ClsCommon.val(GrdListOfCreditNote[3, i].Value + "") + "','" + ClsCommon.val(GrdListOfCreditNote[6, i].Value + "") + "','" + ClsCommon.val(GrdListOfCreditNote[7, i].Value + "") + "','" + SqlText(GrdListOfCreditNote[8, i].Value) + "','" + ClsCommon.val(GrdListOfCreditNote[9, i].Value + "") + "','" + ClsCommon.val(GrdListOfCreditNote[10, i].Value + "") + "','" + ClsCommon.val(GrdListOfCreditNote[11, i].Value + "") + "','" + ClsCommon.val(GrdListOfCreditNote[12, i].Value + "") + "')");
                    // Clearing the flag and storing the id means a second Save skips this row, or
                    // updates it in place if it is edited again.
                    GrdListOfCreditNote.Rows[i].Cells[14].Value = "";
                    GrdListOfCreditNote.Rows[i].Cells[0].Value = dblRecID;
                }
         
            }
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// Runs after any cell edit. It marks the row as changed, refreshes the purchaser details
        /// and normalises the date cells.
        /// </summary>
        private void GrdListOfCreditNote_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
           DbConnection objDBConnection = new DbConnection();
            DataTable dt = new DataTable();

            GrdListOfCreditNote[14, e.RowIndex].Value  =  "1";
            if (GrdListOfCreditNote[3, e.RowIndex].Value + "" != "")
            {
                // The address joins building, street, area, "city-PIN", district and state with
                // commas. Because concat_ws skips nulls, missing parts leave no empty gaps.
                dt = objDBConnection.Execute("Select cTin ,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,concat_ws('-',cCity,cPIN),cDistrict,cState)as 'Address' From tblcustomer where nRecID =" + GrdListOfCreditNote[3, e.RowIndex].Value + "", "Data");

                if ((dt.Rows.Count) > 0)
                {
                    GrdListOfCreditNote[4, e.RowIndex].Value = dt.Rows[0]["Address"].ToString();
                    GrdListOfCreditNote[5, e.RowIndex].Value = dt.Rows[0]["cTin"].ToString();

                }
            }


            // Only the note date (2) and invoice date (8) columns are passed through
            // ClsCommon.GetDate.
            if ((e.ColumnIndex == 2 || e.ColumnIndex == 8))
            {
                GrdListOfCreditNote.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = ClsCommon.GetDate(Convert.ToString(GrdListOfCreditNote.Rows[e.RowIndex].Cells[e.ColumnIndex].Value));

            }

            // The list matches the required columns checked in CmdSave_Click.
            ClsCommon.CheckFields("2,3,6,11,12", e.RowIndex, GrdListOfCreditNote);
        
        }
        private void GrdListOfCreditNote_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
             ClsCommon.SetReIndex(GrdListOfCreditNote, 1);
        }

        private  void txtEdit_KeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            // Accepts only digits, the decimal point (46) and backspace (8). Any other key is
            // blocked and shows a message.
            if (((e.KeyChar < 48 || e.KeyChar > 57) && e.KeyChar != (char)46 && e.KeyChar != (char)8 )) 
            {
                MessageBox.Show("Value Must be Numeric", "Zen e UPVAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                e.Handled = true;
            }
             else
            {
                e.Handled = false;
            }
        }

        /// <summary>
        /// The grid can reuse the same editing TextBox for different cells. So the numeric filter
        /// is removed first and added back only for columns 7 and 9 to 12. Without the removal it
        /// would stay on text and date columns and be attached more than once.
        /// </summary>
        private void GrdListOfCreditNote_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The text editing control derives from TextBox, while combo columns use a
            // ComboBox-based control and are left alone.
            if ((e.Control.GetType().BaseType.Name == "TextBox"))
            {
                TextBox tb = e.Control as TextBox;
                tb.KeyPress -= new KeyPressEventHandler(txtEdit_KeyPress); 

                if ((GrdListOfCreditNote.CurrentCell.ColumnIndex == 7 || GrdListOfCreditNote.CurrentCell.ColumnIndex == 9 || GrdListOfCreditNote.CurrentCell.ColumnIndex == 10 || GrdListOfCreditNote.CurrentCell.ColumnIndex == 11 || GrdListOfCreditNote.CurrentCell.ColumnIndex == 12  ))
                {
                    tb.KeyPress += new KeyPressEventHandler(txtEdit_KeyPress);
                }
            }
        }

        private void GrdListOfCreditNote_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            DbConnection objDBConnection = new DbConnection();
            DataTable dt = new DataTable();

            if (e.RowIndex == -1)
            {
                return;
            }
            // Only the delete column reacts. The grid's last row, which is the blank entry row
            // when adding rows is allowed, cannot be deleted.
            if ((e.ColumnIndex == 13 && GrdListOfCreditNote.Rows.Count - 1 != e.RowIndex) && e.RowIndex != -1)
            {
                if (e.RowIndex >= 0)
                {
                    if (!Program.CheckLock()) return;
                    string myMsg;
                    myMsg = "Are You Sure...????  You want to Delete Current Record";
                    if ((MessageBox.Show(myMsg, "Zen e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                    {
                        //Changes : Don't Delete Record if FilledBut not Saved.
                      if (GrdListOfCreditNote[0, e.RowIndex].Value +"" != "")
                        {
                            objDBConnection.Execute("Delete From tbllistcredit where nRecId =" + GrdListOfCreditNote[0, e.RowIndex].Value + " and nCodeNo =" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and  nPeriod = " + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "");
                        }
                        GrdListOfCreditNote.Rows.RemoveAt(e.RowIndex);
                        // Renumbers the Sr.No column after the removal.
                        ClsCommon.SetReIndex(GrdListOfCreditNote, 1);
                    }
                }
            }
        }

        /// <summary>
        /// Reloads all saved credit notes for the current scope, ordered by record id, into a
        /// freshly cleared grid.
        /// </summary>
        private void FillRecord()
        {
            DbConnection objDBConnection = new DbConnection();
            DataTable dtMasterTable = new DataTable();
            DataTable dt = new DataTable();
            // Resets the @a variable that the next query increments to number the rows in the Sr
            // column.
            objDBConnection.Execute("select @a :=0");

            int i;
            GrdListOfCreditNote.Rows.Clear();
            // The customer is left-joined only when it is of type CUST. A note whose purchaser
            // does not match still loads, but with an empty purchaser, address and TIN, because
            // nPurId comes from the customer side.
            dtMasterTable = objDBConnection.Execute("Select a.nRecID as `nrID`,@a :=@a+1 as `Sr`,a.cDate as `cDate`,b.nRecID  as `nPurId`,a.nCommID  as `CommID` ,a.nNo as `NoCreditNote`,a.cDateInvoice  as `InvDate`,a.nExcAmtSale  as `nSaleExTax`,a.nAmountTax as `nAmtTax`,a.nAmountExTaxCr as `nAmtTaxExCr`,a.nAmountTaxCr as `nAmtTaxCr`,b.cTin  as `TIN` ,concat_ws(', ',b.cBldNo,b.cBldName,b.cStreet,b.cArea,concat_ws('-',b.cCity,b.cPIN),b.cDistrict,b.cState) as 'Address' from tbllistcredit as a left join tblcustomer as b  On a.nPurID=b.nRecID  and b.cType='CUST' Where a.nCodeNo=" + Program.nCodeNo + " and  a.nFinYear  ='" + Program.cFinYear + "' and a.nPeriod = "+ Program.nPeriod +" and a.nReturnID ="+ Program.nReturnID +" and a.nOfficeID = " + Program.nOfficeID + " order By a.nRecid ", "DATA");
            if (dtMasterTable.Rows.Count > 0)
            {
                for (i = 0; i < dtMasterTable.Rows.Count; i++)
                {
                    // Each added row lands at index i, ahead of any blank entry row, so the cell
                    // writes below fill the row just added.
                    GrdListOfCreditNote.Rows.Add(1);
                    GrdListOfCreditNote[0, i].Value  = dtMasterTable.Rows[i]["nrID"];
                    GrdListOfCreditNote[1, i].Value  = dtMasterTable.Rows[i]["Sr"];
                    GrdListOfCreditNote[2, i].Value = dtMasterTable.Rows[i]["cDate"].ToString();
                    GrdListOfCreditNote[3, i].Value  = dtMasterTable.Rows[i]["nPurId"];
                    GrdListOfCreditNote[4, i].Value = dtMasterTable.Rows[i]["Address"].ToString();
                    GrdListOfCreditNote[5, i].Value = dtMasterTable.Rows[i]["TIN"].ToString();
                    GrdListOfCreditNote[6, i].Value  = dtMasterTable.Rows[i]["CommID"];
                    GrdListOfCreditNote[7, i].Value  = dtMasterTable.Rows[i]["NoCreditNote"];
                    GrdListOfCreditNote[8, i].Value = dtMasterTable.Rows[i]["InvDate"].ToString();
                    GrdListOfCreditNote[9, i].Value  = dtMasterTable.Rows[i]["nSaleExTax"];
                    GrdListOfCreditNote[10, i].Value  = dtMasterTable.Rows[i]["nAmtTax"];
                    GrdListOfCreditNote[11, i].Value  = dtMasterTable.Rows[i]["nAmtTaxExCr"];
                    GrdListOfCreditNote[12, i].Value  = dtMasterTable.Rows[i]["nAmtTaxCr"];

                }
                // Renumbering here replaces the Sr values taken from the query.
                ClsCommon.SetReIndex(GrdListOfCreditNote, 1);
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With ControlBox turned off, the Exit button is the form's own way to close. The form
        /// opens maximised, and its controls are anchored so they resize with it.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.GrdListOfCreditNote = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdListOfCreditNote)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Controls.Add(this.GrdListOfCreditNote);
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(768, 449);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "List of credit note Issued";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(687, 414);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(75, 23);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(606, 414);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(75, 23);
            this.CmdSave.TabIndex = 0;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // GrdListOfCreditNote
            // 
            this.GrdListOfCreditNote.AllowUserToResizeRows = false;
            this.GrdListOfCreditNote.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdListOfCreditNote.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdListOfCreditNote.Location = new System.Drawing.Point(6, 23);
            this.GrdListOfCreditNote.Name = "GrdListOfCreditNote";
            this.GrdListOfCreditNote.Size = new System.Drawing.Size(756, 385);
            this.GrdListOfCreditNote.TabIndex = 0;
            this.GrdListOfCreditNote.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdListOfCreditNote_RowsAdded);
            this.GrdListOfCreditNote.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdListOfCreditNote_CellEndEdit);
            this.GrdListOfCreditNote.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdListOfCreditNote_CellClick);
            this.GrdListOfCreditNote.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.GrdListOfCreditNote_EditingControlShowing);
            // 
            // FrmListOfCerditNoteIssued
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(792, 486);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmListOfCerditNoteIssued";
            this.Text = "List of credit note Issued";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmListOfCerditNoteIssued_Load);
            this.groupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdListOfCreditNote)).EndInit();
            this.ResumeLayout(false);
        }

    }
}
