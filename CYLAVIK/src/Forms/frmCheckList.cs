/*
 * Shows a fixed registration-document checklist in a grid and saves which items are ticked in
 * tblCheckList, keyed by the Program values nCodeNo, cFinYear, nPeriod, nReturnID and nOfficeID
 * plus a row ID. On load, CheckList builds the rows with a row ID in hidden column 5, then GetData
 * reads each row's saved tick and record ID. Editing a cell sets hidden column 3 to "1". Ok
 * deletes and reinserts only those flagged rows, keeps their record IDs in hidden column 4, and
 * closes the form. CheckList must run before GetData, because GetData looks rows up by column 5.
 */
#region USING
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CYLAVIK.Classes;

#endregion


namespace CYLAVIK.Forms
{
    public class FrmCheckList : Form
    {
        #region Designer

        /// <summary>
        /// Columns: 0 serial label, 1 document text, 2 checkbox, 3 edit flag, 4 record ID (nRecID),
        /// 5 row ID (cRowID); columns 3 to 5 are hidden.
        /// </summary>
        private DataGridView GrdCheckList;
        private GroupBox GrpCheckList;
        private Button CmdOk;
        /// <summary>
        /// Nothing in InitializeComponent assigns this, so Dispose only disposes it when it is
        /// non-null.
        /// </summary>
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wires CellEndEdit to flag edited rows, Ok to save, and Load to build and fill the grid.
        /// The grid and group box are anchored on all four sides so they resize with the form.
        /// </summary>
        private void InitializeComponent()
        {
            GrdCheckList = new DataGridView();
            GrpCheckList = new GroupBox();
            CmdOk = new Button();
            ((ISupportInitialize)GrdCheckList).BeginInit();
            GrpCheckList.SuspendLayout();
            SuspendLayout();
            // 
            // GrdCheckList
            // 
            GrdCheckList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GrdCheckList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            GrdCheckList.Location = new Point(10, 14);
            GrdCheckList.Name = "GrdCheckList";
            GrdCheckList.Size = new Size(527, 382);
            GrdCheckList.TabIndex = 0;
            GrdCheckList.CellEndEdit += new DataGridViewCellEventHandler(GrdCheckList_CellEndEdit);
            // 
            // GrpCheckList
            // 
            GrpCheckList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            GrpCheckList.Controls.Add(GrdCheckList);
            GrpCheckList.Location = new Point(3, 3);
            GrpCheckList.Name = "GrpCheckList";
            GrpCheckList.Size = new Size(549, 402);
            GrpCheckList.TabIndex = 1;
            GrpCheckList.TabStop = false;
            GrpCheckList.Text = "Check List";
            // 
            // CmdOk
            // 
            CmdOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            CmdOk.Location = new Point(255, 405);
            CmdOk.Name = "CmdOk";
            CmdOk.Size = new Size(40, 23);
            CmdOk.TabIndex = 2;
            CmdOk.Text = "Ok";
            CmdOk.UseVisualStyleBackColor = true;
            CmdOk.Click += new EventHandler(CmdOk_Click);
            // 
            // FrmCheckList
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(557, 432);
            Controls.Add(CmdOk);
            Controls.Add(GrpCheckList);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FrmCheckList";
            Text = "Check List";
            Load += new EventHandler(FrmCheckList_Load);
            ((ISupportInitialize)GrdCheckList).EndInit();
            GrpCheckList.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        #region Variable Declaration

        /// <summary>
        /// One connection object serves both loading in GetData and saving in CmdOk_Click.
        /// </summary>
        DbConnection Con = new DbConnection();
        string nMaxid;
        /// <summary>
        /// Record ID for the row currently being saved; CmdOk_Click sets it afresh for each flagged
        /// row.
        /// </summary>
        double MaxCode = 0;
      
        #endregion

        #region Form Function
      
        public FrmCheckList()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The order matters: GetData needs the rows and row IDs that CheckList creates.
        /// </summary>
        private void FrmCheckList_Load(object sender, EventArgs e)
        {
            CheckList(GrdCheckList);
            GetData();
        }



        #endregion 

        #region Function for add,edit and delete

        //Check List

        public void CheckList(DataGridView GrdCheckList)
        {
            // The parameter receives this form's grid from Load. Clearing rows and columns first
            // means a repeat call rebuilds the grid instead of adding duplicates.
            GrdCheckList.RowHeadersVisible = false;
            GrdCheckList.ColumnHeadersVisible = true;
            GrdCheckList.Rows.Clear();
            GrdCheckList.Columns.Clear();

            ClsCommon.AddColumnText(GrdCheckList, "Sr.No");
            ClsCommon.AddColumnText(GrdCheckList, "Name of Document- certified copy to be submitted");
            ClsCommon.AddColumnText(GrdCheckList, "Select");
            ClsCommon.AddColumnText(GrdCheckList, "COLID");
            ClsCommon.AddColumnText(GrdCheckList, "UnId");
            ClsCommon.AddColumnText(GrdCheckList, "Row ID");
            

            // Row 0 holds column captions. Items start at row 1, and ar moves on after each item,
            // so an item's row index equals its column-5 ID. For example, the first sub-item is
            // written at ar = 2 with ID "2", and its checkbox goes into row 2, column 2.
            GrdCheckList.Rows.Add(50);
            int ar = 1;

            // Row 0 has no row ID, which is why GetData and CmdOk_Click start their loops at 1.
            GrdCheckList.Rows[0].Cells[0].Value = "(1)";
            GrdCheckList.Rows[0].Cells[1].Value = "(2)";


            // Numbered heading rows (IDs 1, 6, 13, 20, 28, 33) get no checkbox, so their Select
            // cell stays empty and CmdOk_Click skips them.
            GrdCheckList.Rows[ar].Cells[0].Value = "1.";
            GrdCheckList.Rows[ar].Cells[5].Value = "1";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Proof of identity, any two of the followings;";

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "2";
            GrdCheckList.Rows[ar++].Cells[1].Value = "a. Electoral Identity Card issued by Election Commission of India.";
            // The row argument is written out by hand and must match ar. Inserting or reordering
            // items shifts both the row indices and the stored cRowID values, so saved ticks would
            // then load against the wrong text.
            ClsCommon.AddCellCheckBox(GrdCheckList, 2, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "3";
            GrdCheckList.Rows[ar++].Cells[1].Value = "b. PAN Card issued by Income Tax Department, Government of India.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 3, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "4";
            GrdCheckList.Rows[ar++].Cells[1].Value = "c. Passport";
            ClsCommon.AddCellCheckBox(GrdCheckList, 4, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "5";
            GrdCheckList.Rows[ar++].Cells[1].Value = "d. Bank Passbook";
            ClsCommon.AddCellCheckBox(GrdCheckList, 5, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "2.";
            GrdCheckList.Rows[ar].Cells[5].Value = "6";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Proof of residential address of the dealer, any two of the following";


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "7";
            GrdCheckList.Rows[ar++].Cells[1].Value = "a. Registered sale deed or lease deed of the house, as the case may be.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 7, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "8";
            GrdCheckList.Rows[ar++].Cells[1].Value = "b. Electricity bill issued by UPPCL of the premises.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 8, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "9";
            GrdCheckList.Rows[ar++].Cells[1].Value = "c. Certificate of Gram pradhan/Copy of Kisan Bahi/Other revenue document";
            ClsCommon.AddCellCheckBox(GrdCheckList, 9, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "10";
            GrdCheckList.Rows[ar++].Cells[1].Value = "d. Certificate issued by the Revenue Department, not below the rank of Tehsildar.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 10, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "11";
            GrdCheckList.Rows[ar++].Cells[1].Value = "e. if the Applicant residing with his parents and owner of the house is his father or mother, then affidavit of such father or mother (who own the house) that the applicant is residing with him/her";
            ClsCommon.AddCellCheckBox(GrdCheckList, 11, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "12";
            GrdCheckList.Rows[ar++].Cells[1].Value = "f. Property tax receipt or telephone bill.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 12, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "3.";
            GrdCheckList.Rows[ar].Cells[5].Value = "13";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Proof of the address of business premises of the dealer - any two of the following :";


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "14";
            GrdCheckList.Rows[ar++].Cells[1].Value = "a. Registered sale deed or lease deed of the business premises, as the case may be.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 14, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "15";
            GrdCheckList.Rows[ar++].Cells[1].Value = "b. Certificate issued by Revenue Department, not bellow the rank of Tehsildar.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 15, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "16";
            GrdCheckList.Rows[ar++].Cells[1].Value = "c. Certificate issued by U.P.S.I.D.C. or D.I.C. or Development Authority.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 16, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "17";
            GrdCheckList.Rows[ar++].Cells[1].Value = "d. Meter sealing certificate issued by UPPCL of premises.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 17, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "18";
            GrdCheckList.Rows[ar++].Cells[1].Value = "e. Electricity Bill.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 18, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "19";
            GrdCheckList.Rows[ar++].Cells[1].Value = "f. In case of own ancestral property, house tax or water tax receipt or such other document in name of family member who owns such property, which certifies ownership of such property";
            ClsCommon.AddCellCheckBox(GrdCheckList, 19, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "4.";
            GrdCheckList.Rows[ar].Cells[5].Value = "20";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Documents related to the constitution of the dealer other than proprietor -";

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "21";
            GrdCheckList.Rows[ar++].Cells[1].Value = "a. Registered partnership deed; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 21, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "22";
            GrdCheckList.Rows[ar++].Cells[1].Value = "b. Document by which H.U.F. has been created; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 22, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "23";
            GrdCheckList.Rows[ar++].Cells[1].Value = "c. Memorandum of association and article of association; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 23, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "24";
            GrdCheckList.Rows[ar++].Cells[1].Value = "d. By laws of society or club or declaration of trust; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 24, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "25";
            GrdCheckList.Rows[ar++].Cells[1].Value = "e. General power of attorney in case of business is in the name of minor or in case of incapacitated person; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 25, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "26";
            GrdCheckList.Rows[ar++].Cells[1].Value = "f. Certificate issued by the Head of the department or office in case of Govt. Department.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 26, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "27";
            GrdCheckList.Rows[ar++].Cells[1].Value = "g. In case of own ancestral property, house tax or water tax receipt or such other document in name of family member who owns such property, which certifies ownership of such property.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 27, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "5.";
            GrdCheckList.Rows[ar].Cells[5].Value = "28";
            GrdCheckList.Rows[ar++].Cells[1].Value = "If the applicant dealer is is permanent resident of a city or tehsil which is different from the city or tehsil in which he executing his business(Any of the following)";

            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "29";
            GrdCheckList.Rows[ar++].Cells[1].Value = "h. Certificate issued by Tehsildar";
            ClsCommon.AddCellCheckBox(GrdCheckList, 29, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "30";
            GrdCheckList.Rows[ar++].Cells[1].Value = "i. Electricity bill issued by UPPCL if it is in the name of applicant dealer";
            ClsCommon.AddCellCheckBox(GrdCheckList, 30, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "31";
            GrdCheckList.Rows[ar++].Cells[1].Value = "j. If the applicant dealer is the owner of such residence or owns some other premises then the copy of registered deed to certify the ownership or if he owns some ancestral property, then the certificate of Tehsildar, receipt of house tax or water tax or any other document which certifies the ownership";
            ClsCommon.AddCellCheckBox(GrdCheckList, 31, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "32";
            GrdCheckList.Rows[ar++].Cells[1].Value = "k. if the Applicant residing with his parents and owner of the house is his father or mother, then affidavit of such father or mother (who own the house) that the applicant is residing with him/her Second Enquiry Date Security You";
            ClsCommon.AddCellCheckBox(GrdCheckList, 32, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "6.";
            GrdCheckList.Rows[ar].Cells[5].Value = "33";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Registration under other Acts, if applicable";


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "34";
            GrdCheckList.Rows[ar++].Cells[1].Value = "a. Shop or commercial establishment Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 34, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "35";
            GrdCheckList.Rows[ar++].Cells[1].Value = "b. Mandi Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 35, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "36";
            GrdCheckList.Rows[ar++].Cells[1].Value = "c. Registrar of firms and Society Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 36, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "37";
            GrdCheckList.Rows[ar++].Cells[1].Value = "d. Service Tax Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 37, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "38";
            GrdCheckList.Rows[ar++].Cells[1].Value = "e. Industry Department Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 38, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "39";
            GrdCheckList.Rows[ar++].Cells[1].Value = "f. Central Excise Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 39, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "40";
            GrdCheckList.Rows[ar++].Cells[1].Value = "g. Drugs & Cosmetics Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 40, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "41";
            GrdCheckList.Rows[ar++].Cells[1].Value = "h. Registrar of Companies Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 41, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "42";
            GrdCheckList.Rows[ar++].Cells[1].Value = "i. Registration with KVIC or KVIB";
            ClsCommon.AddCellCheckBox(GrdCheckList, 42, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "43";
            GrdCheckList.Rows[ar++].Cells[1].Value = "j. Registration certificate under The Trade Marks Act, 1999.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 43, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "";
            GrdCheckList.Rows[ar].Cells[5].Value = "44";
            GrdCheckList.Rows[ar++].Cells[1].Value = "k. Any other Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 44, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "6.";
            GrdCheckList.Rows[ar].Cells[5].Value = "45";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Annexure-A";
            ClsCommon.AddCellCheckBox(GrdCheckList, 45, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "7.";
            GrdCheckList.Rows[ar].Cells[5].Value = "46";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Annexure-B";
            ClsCommon.AddCellCheckBox(GrdCheckList, 46, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "8.";
            GrdCheckList.Rows[ar].Cells[5].Value = "47";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Annexure-C";
            ClsCommon.AddCellCheckBox(GrdCheckList, 47, 2, false);


            GrdCheckList.Rows[ar].Cells[0].Value = "9.";
            GrdCheckList.Rows[ar].Cells[5].Value = "48";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Annexure-D";
            ClsCommon.AddCellCheckBox(GrdCheckList, 48, 2, false);





            GrdCheckList.Rows[ar].Cells[0].Value = "10.";
            GrdCheckList.Rows[ar].Cells[5].Value = "49";
            GrdCheckList.Rows[ar++].Cells[1].Value = "Original copy of challan of registration / late fee";
            ClsCommon.AddCellCheckBox(GrdCheckList, 49, 2, false);

            GrdCheckList.Rows[ar].Cells[0].Value = "11.";
            GrdCheckList.Rows[ar].Cells[5].Value = "50";
            GrdCheckList.Rows[ar++].Cells[1].Value = "PAN No of Firm";
            ClsCommon.AddCellCheckBox(GrdCheckList, 50, 2, false);
       


            // Columns 0, 1 and 4 are read-only, and 3 to 5 are hidden, which leaves the Select
            // checkbox as the visible editable cell.
            ClsCommon.SetFontBold(GrdCheckList, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GrdReadOnlyCol(GrdCheckList, 0, true);
            ClsCommon.GrdReadOnlyCol(GrdCheckList, 1, true);
            ClsCommon.GrdReadOnlyCol(GrdCheckList, 4, true);
            GrdCheckList.Columns[3].Visible = false;
            GrdCheckList.Columns[4].Visible = false;
            GrdCheckList.Columns[5].Visible = false;
            ClsCommon.SetNonSort(GrdCheckList);
            // Widths are fractions of the grid width. At the designer width of 527 they come out
            // as 42, 369 and 63 pixels. Column 1 is then set to Fill, so its fixed width gives way
            // to the remaining space, with a minimum of 100.
            GrdCheckList.Columns[0].Width = Convert.ToInt16(0.08 * GrdCheckList.Width);
            GrdCheckList.Columns[1].Width = Convert.ToInt16(0.70 * GrdCheckList.Width);
            GrdCheckList.Columns[2].Width = Convert.ToInt16(0.12 * GrdCheckList.Width);
            ClsCommon.GridAlignment(GrdCheckList, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCheckList, 0, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCheckList, 2, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCheckList, 3, DataGridViewContentAlignment.MiddleCenter);
            ClsCommon.GridAlignmentCol(GrdCheckList, 4, DataGridViewContentAlignment.MiddleRight);
            GrdCheckList.Columns[1].MinimumWidth = 100;
            GrdCheckList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

            



        }




        /// <summary>
        /// Saves only rows whose Select cell has a value and whose edit flag is "1". Each saved row
        /// gets a record ID, and any existing record with the same keys and row ID is deleted
        /// before a new one is inserted. The form closes whether or not anything was saved.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {
            for (int ar = 1; ar < GrdCheckList.Rows.Count; ar++)
            {
                // Heading rows have a null Select value, which becomes "", so they are skipped. An
                // unticked checkbox still reads "False", so an edited row that was unticked is
                // saved as "0".
                if (Convert.ToString(GrdCheckList.Rows[ar].Cells[2].Value) != "" 
                    && Convert.ToString(GrdCheckList.Rows[ar].Cells[3].Value) == "1")
                {
                    // A record ID that is already known, from GetData or an earlier save, is
                    // reused. Otherwise the next ID is the table maximum plus one, or 1 when the
                    // table is empty; for example, a maximum of 7 gives 8.
                    if (Convert.ToString(GrdCheckList[4, ar].Value) == "")
                    {
                        MaxCode = Convert.ToInt32(
                            Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblCheckList"));
                    }
                    else
                    {
                        MaxCode = Convert.ToInt32(GrdCheckList[4, ar].Value);
                    }
                    // Deleting first keeps at most one record per key set and row ID, so the
                    // insert that follows acts as an update.
                    Con.Execute("Delete From tblCheckList where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" +
                                     Program.cFinYear + "' and nPeriod =" + Program.nPeriod + 
                                     " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID +
                                     " and cRowID = " + GrdCheckList.Rows[ar].Cells[5].Value + " ");

                    // The checkbox value's text "True" is stored as "1", and anything else as "0".
                    Con.Execute(
                        " insert into tblCheckList (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cRowID,cCheckValue) values ( '" +
                        MaxCode + "','" + Program.nCodeNo + "','" + Program.cFinYear + "'," + Program.nPeriod + ", " +
                        Program.nReturnID + " ," + Program.nOfficeID + ",'" + GrdCheckList.Rows[ar].Cells[5].Value +
                        "','" + (GrdCheckList.Rows[ar].Cells[2].Value.ToString() == "True"? "1" : "0")  + "')");

                    // Clearing the flag stops a later pass from writing the row again. Keeping
                    // MaxCode in column 4 lets the next save reuse the same nRecID.
                    GrdCheckList.Rows[ar].Cells[3].Value = "";
                    GrdCheckList.Rows[ar].Cells[4].Value = MaxCode;
                }
            }
            Close();
        }

        /// <summary>
        /// This fires for any edited cell, but only the checkbox is visible and editable. It marks
        /// the whole row for saving.
        /// </summary>
        private void GrdCheckList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            GrdCheckList.Rows[e.RowIndex].Cells[3].Value = "1";
        }


        /// <summary>
        /// Runs one query per grid row from row 1, heading rows included. Each query filters on the
        /// current Program keys and that row's column-5 ID.
        /// </summary>
        private void GetData()
        {
            DataTable dtbl = new DataTable();

            for (int ar = 1; ar < GrdCheckList.Rows.Count; ar++)
            {
                dtbl =
                    Con.Execute("Select * From tblCheckList  where  nCodeNo = '" + Program.nCodeNo +
                                     "' and nFinYear = '" + Program.cFinYear + "' and nPeriod =" + Program.nPeriod +
                                     " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID +
                                     " and cRowID = " +
                                     ClsCommon.val(Convert.ToString(GrdCheckList.Rows[ar].Cells[5].Value)) +
                                     " order by cRowID ", "DATA");

                // Only the first matching record is used. It sets the tick, the row ID, and the
                // nRecID that CmdOk_Click later reuses. Rows with no saved record keep the
                // unticked default from CheckList.
                if (dtbl.Rows.Count > 0)
                {
                    GrdCheckList.Rows[ar].Cells[2].Value =
                                (dtbl.Rows[0]["cCheckValue"].ToString() == "1" ? true : false);
                    // The stored cRowID is trimmed and written back over the ID that CheckList
                    // assigned.
                    GrdCheckList.Rows[ar].Cells[5].Value = dtbl.Rows[0]["cRowID"].ToString().Trim();
                    GrdCheckList.Rows[ar].Cells[4].Value = dtbl.Rows[0]["nRecID"].ToString();
                }
            }
        }

        #endregion
    }
}
