/*
 * Shows a fixed checklist of 39 document items for the record picked by the values in Program,
 * restores saved ticks from tblCheckList, and writes back the rows the user edited when Ok is
 * pressed. On Load, CheckList builds the grid and then GetData fills it, so grid rows must exist
 * before any query runs. Three hidden columns carry state between the methods: column 3 is a
 * change marker set by GrdCheckList_CellEndEdit, column 4 holds the row's nRecID, and column 5
 * holds the row id used as cRowID. CmdOk_Click saves only marked rows, replacing any earlier
 * record, and then closes the form.
 */
using System;



using System.Data;



using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmCheckList : Form
    {

        private string nMaxid;

        /// <summary>
        /// The one connection used by GetData to read saved ticks and by CmdOk_Click to delete,
        /// insert and pick new record ids.
        /// </summary>
        private DbConnection Con = new DbConnection();

        /// <summary>
        /// The nRecID for the row being saved, set again for each marked row in CmdOk_Click, either
        /// from column 4 or from the table's highest nRecID plus one.
        /// </summary>
        private double MaxCode = 0;

        public FrmCheckList()
        {
            InitializeComponent();
        }

        private void FrmCheckList_Load(object sender, EventArgs e)
        {

            // Must run before GetData, which reads the row ids this call writes into column 5 and
            // fills cells that exist only after its Rows.Add.
            CheckList(GrdCheckList);

            GetData();
        }

        /// <summary>
        /// Rebuilds the grid from nothing: rows and columns are cleared first, so a second call
        /// gives the same 39 rows rather than adding more.
        /// </summary>
        public void CheckList(DataGridView GrdCheckList)
        {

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

            // Row 0 is a caption row; rows 1 to 39 are items, and each one's Row ID in column 5
            // equals its row index, which becomes its cRowID key in tblCheckList.
            GrdCheckList.Rows.Add(39);

            // Index of the next row to fill; it moves on through the post-increment in each column
            // 1 assignment.
            int i = 1;

            GrdCheckList.Rows[0].Cells[0].Value = "(1)";
            GrdCheckList.Rows[0].Cells[1].Value = "(2)";



            // Section heading rows (1, 6, 11, 16 and 23) get a number but no AddCellCheckBox call;
            // only the lettered items under them get one.
            GrdCheckList.Rows[i].Cells[0].Value = "1.";
            GrdCheckList.Rows[i].Cells[5].Value = "1";
            GrdCheckList.Rows[i++].Cells[1].Value = "Proof of identity, any two of the followings;";
            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "2";
            GrdCheckList.Rows[i++].Cells[1].Value = "a. Electoral Identity Card issued by Election Commission of India.";
            // The literal row passed here must equal i before its increment: row 2 was just
            // written, i is now 3, and the call names row 2. Adding or removing an item means
            // renumbering every later literal and Row ID, which also moves the keys of records
            // already saved.
            ClsCommon.AddCellCheckBox(GrdCheckList, 2, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "3";
            GrdCheckList.Rows[i++].Cells[1].Value = "b. PAN Card issued by Income Tax Department, Government of India.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 3, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "4";
            GrdCheckList.Rows[i++].Cells[1].Value = "c. Passport";
            ClsCommon.AddCellCheckBox(GrdCheckList, 4, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "5";
            GrdCheckList.Rows[i++].Cells[1].Value = "d. Bank Passbook";
            ClsCommon.AddCellCheckBox(GrdCheckList, 5, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "2.";
            GrdCheckList.Rows[i].Cells[5].Value = "6";
            GrdCheckList.Rows[i++].Cells[1].Value = "Proof of residential address of the dealer, any two of the following";
            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "7";
            GrdCheckList.Rows[i++].Cells[1].Value = "a. Registered sale deed or lease deed of the house, as the case may be.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 7, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "8";
            GrdCheckList.Rows[i++].Cells[1].Value = "b. Electricity bill issued by UPPCL of the premises.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 8, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "9";
            GrdCheckList.Rows[i++].Cells[1].Value = "c. Certificate issued by the Revenue Department, not below the rank of Tehsildar.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 9, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "10";
            GrdCheckList.Rows[i++].Cells[1].Value = "d. Property tax receipt or telephone bill.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 10, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "3.";
            GrdCheckList.Rows[i].Cells[5].Value = "11";
            GrdCheckList.Rows[i++].Cells[1].Value = "Proof of the address of business premises of the dealer - any two of the following :";
            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "12";
            GrdCheckList.Rows[i++].Cells[1].Value = "a. Registered sale deed or lease deed of the business premises, as the case may be.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 12, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "13";
            GrdCheckList.Rows[i++].Cells[1].Value = "b. Certificate issued by Revenue Department, not bellow the rank of Tehsildar.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 13, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "14";
            GrdCheckList.Rows[i++].Cells[1].Value = "c. Certificate issued by U.P.S.I.D.C. or D.I.C. or Development Authority.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 14, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "15";
            GrdCheckList.Rows[i++].Cells[1].Value = "d. Meter sealing certificate issued by UPPCL of premises.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 15, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "4.";
            GrdCheckList.Rows[i].Cells[5].Value = "16";
            GrdCheckList.Rows[i++].Cells[1].Value = "Documents related to the constitution of the dealer other than proprietor -";
            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "17";
            GrdCheckList.Rows[i++].Cells[1].Value = "a. Registered partnership deed; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 17, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "18";
            GrdCheckList.Rows[i++].Cells[1].Value = "b. Document by which H.U.F. has been created; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 18, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "19";
            GrdCheckList.Rows[i++].Cells[1].Value = "c. Memorandum of association and article of association; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 19, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "20";
            GrdCheckList.Rows[i++].Cells[1].Value = "d. By laws of society or club or declaration of trust; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 20, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "21";
            GrdCheckList.Rows[i++].Cells[1].Value = "e. General power of attorney in case of business is in the name of minor or in case of incapacitated person; or";
            ClsCommon.AddCellCheckBox(GrdCheckList, 21, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "22";
            GrdCheckList.Rows[i++].Cells[1].Value = "f. Certificate issued by the Head of the department or office in case of Govt. Department.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 22, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "5.";
            GrdCheckList.Rows[i].Cells[5].Value = "23";
            GrdCheckList.Rows[i++].Cells[1].Value = "Registration under other Acts, if applicable";
            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "24";
            GrdCheckList.Rows[i++].Cells[1].Value = "a. Shop or commercial establishment Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 24, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "25";
            GrdCheckList.Rows[i++].Cells[1].Value = "b. Mandi Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 25, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "26";
            GrdCheckList.Rows[i++].Cells[1].Value = "c. Registrar of firms and Society Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 26, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "27";
            GrdCheckList.Rows[i++].Cells[1].Value = "d. Service Tax Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 27, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "28";
            GrdCheckList.Rows[i++].Cells[1].Value = "e. Industry Department Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 28, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "29";
            GrdCheckList.Rows[i++].Cells[1].Value = "f. Central Excise Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 29, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "30";
            GrdCheckList.Rows[i++].Cells[1].Value = "g. Drugs & Cosmetics Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 30, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "31";
            GrdCheckList.Rows[i++].Cells[1].Value = "h. Registrar of Companies Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 31, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "32";
            GrdCheckList.Rows[i++].Cells[1].Value = "i. Registration with KVIC or KVIB";
            ClsCommon.AddCellCheckBox(GrdCheckList, 32, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "33";
            GrdCheckList.Rows[i++].Cells[1].Value = "j. Registration certificate under The Trade Marks Act, 1999.";
            ClsCommon.AddCellCheckBox(GrdCheckList, 33, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "";
            GrdCheckList.Rows[i].Cells[5].Value = "34";
            GrdCheckList.Rows[i++].Cells[1].Value = "k. Any other Act";
            ClsCommon.AddCellCheckBox(GrdCheckList, 34, 2); 

            // Items 6 to 10 have no sub-items, so each is one numbered row that carries its own
            // checkbox.
            GrdCheckList.Rows[i].Cells[0].Value = "6.";
            GrdCheckList.Rows[i].Cells[5].Value = "35";
            GrdCheckList.Rows[i++].Cells[1].Value = "Annexure-A";
            ClsCommon.AddCellCheckBox(GrdCheckList, 35, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "7.";
            GrdCheckList.Rows[i].Cells[5].Value = "36";
            GrdCheckList.Rows[i++].Cells[1].Value = "Annexure-B";
            ClsCommon.AddCellCheckBox(GrdCheckList, 36, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "8.";
            GrdCheckList.Rows[i].Cells[5].Value = "37";
            GrdCheckList.Rows[i++].Cells[1].Value = "Annexure-C";
            ClsCommon.AddCellCheckBox(GrdCheckList, 37, 2); 

            GrdCheckList.Rows[i].Cells[0].Value = "9.";
            GrdCheckList.Rows[i].Cells[5].Value = "38";
            GrdCheckList.Rows[i++].Cells[1].Value = "Annexure-D";
            ClsCommon.AddCellCheckBox(GrdCheckList, 38, 2);



            GrdCheckList.Rows[i].Cells[0].Value = "10.";
            GrdCheckList.Rows[i].Cells[5].Value = "39";
            GrdCheckList.Rows[i++].Cells[1].Value = "Original copy of challan of registration / late fee";
            // After this last item i has reached 40, one past the 39 rows added.
            ClsCommon.AddCellCheckBox(GrdCheckList, 39, 2); 


            ClsCommon.SetFontBold(GrdCheckList, DataGridViewContentAlignment.MiddleCenter);

            // Columns 0, 1 and 4 are read-only, which leaves column 2 as the cell the user
            // changes.
            ClsCommon.GrdReadOnlyCol(GrdCheckList, 0, true);

            ClsCommon.GrdReadOnlyCol(GrdCheckList, 1, true);

            ClsCommon.GrdReadOnlyCol(GrdCheckList, 4, true);

            // Columns 3, 4 and 5 are hidden because they hold save state, not text for the user.
            GrdCheckList.Columns[3].Visible = false;

            GrdCheckList.Columns[4].Visible = false;

            GrdCheckList.Columns[5].Visible = false;

            ClsCommon.SetNonSort(GrdCheckList);


            // Widths are shares of the grid width; at the designer width of 527 this gives 42,
            // then 369 and 63 below, since Convert.ToInt16 rounds 42.16, 368.9 and 63.24.
            GrdCheckList.Columns[0].Width = Convert.ToInt16(0.08 * GrdCheckList.Width);

            GrdCheckList.Columns[1].Width = Convert.ToInt16(0.70 * GrdCheckList.Width);

            GrdCheckList.Columns[2].Width = Convert.ToInt16(0.12 * GrdCheckList.Width);

            ClsCommon.GridAlignment(GrdCheckList, 0, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdCheckList, 0, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdCheckList, 2, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdCheckList, 3, DataGridViewContentAlignment.MiddleCenter);

            ClsCommon.GridAlignmentCol(GrdCheckList, 4, DataGridViewContentAlignment.MiddleRight);

            GrdCheckList.Columns[1].MinimumWidth = 100;

            // In Fill mode column 1 is sized from the space left over, so the width set above does
            // not hold; MinimumWidth keeps it at 100 or more.
            GrdCheckList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;

        }

        /// <summary>
        /// Writes each edited row to tblCheckList, keeping one record per context and row id, then
        /// closes the form.
        /// </summary>
        private void CmdOk_Click(object sender, EventArgs e)
        {

            // Starts at 1 to skip the caption row.
            for (int i = 1; i < GrdCheckList.Rows.Count; i++)
            {

                // A row is saved only if column 2 holds a value and column 3 carries the "1"
                // marker, so rows loaded by GetData and left untouched are not written again.
                if (GrdCheckList.Rows[i].Cells[2].Value + "" != "" && GrdCheckList.Rows[i].Cells[3].Value + "" == "1")
                {


                    // An empty column 4 means the row has no saved record yet, so a new id is
                    // taken as the highest nRecID plus one; a table holding ids 1 to 5 gives 6,
                    // and an empty table gives 1 through ifnull.
                    if (GrdCheckList[4, i].Value + "" == "")
                    {

                        MaxCode = Convert.ToInt32(Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblCheckList"));

                    }
                    else
                    {

                        // A row loaded or saved before keeps its nRecID, so re-saving replaces the
                        // record under the same id.
                        MaxCode = Convert.ToInt32(GrdCheckList[4, i].Value);
                    }

                    // Deleting by the Program context values and the row id before the insert
                    // keeps a single record per item; the insert alone would add duplicates on
                    // every save.
                    Con.Execute("Delete From tblCheckList where nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "' " +
                        "and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "" +
                        " and cRowID = " + GrdCheckList.Rows[i].Cells[5].Value + " ");

                    // The check value is stored as "1" only when the cell's text is "True"; any
                    // other value, including false, is stored as "0".
                    Con.Execute(" insert into tblCheckList (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cRowID,cCheckValue) " +

                        "values ( '" + MaxCode + "','" + Program.nCodeNo + "','" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + " ," + Program.nOfficeID + ",' " + GrdCheckList.Rows[i].Cells[5].Value + "','"+ (GrdCheckList.Rows[i].Cells[2].Value+"" == "True"?"1":"0") + "')");


                    // Clearing the marker and storing the id keeps the grid in step with the
                    // table, so another save of the row would reuse this nRecID.
                    GrdCheckList.Rows[i].Cells[3].Value = "";

                    GrdCheckList.Rows[i].Cells[4].Value = MaxCode;
                }
            }
            // The form closes after the loop whether or not any row was saved.
            this.Close();
        }

        private void GrdCheckList_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Any finished edit in a row marks that row as changed; CmdOk_Click writes only marked
            // rows.
            GrdCheckList.Rows[e.RowIndex].Cells[3].Value = "1";
        }

        /// <summary>
        /// Runs one query per row, matching on the Program context values and the row's id in
        /// column 5, and copies the first matching record into the grid.
        /// </summary>
        private void GetData()
        {
            DataTable dt = new DataTable();
            for (int i = 1; i < GrdCheckList.Rows.Count; i++)
            {

                dt = Con.Execute("Select * From tblCheckList  where  nCodeNo = '" + Program.nCodeNo + "' and nFinYear = '" + Program.cFinYear + "'" +
                    " and nPeriod =" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + " and nOfficeID = " + Program.nOfficeID + "" +
                    " and cRowID = " + GrdCheckList.Rows[i].Cells[5].Value + " order by cRowID ", "DATA");

                // With no saved record the row stays as CheckList built it, with column 4 empty,
                // so a later save gives it a new id.
                if (dt.Rows.Count > 0)
                {

                    // A stored "1" ticks the row; any other stored value leaves it unticked.
                    GrdCheckList.Rows[i].Cells[2].Value = (dt.Rows[0]["cCheckValue"] + "" == "1" ? true : false);
                    GrdCheckList.Rows[i].Cells[5].Value = dt.Rows[0]["cRowID"];
                    // Stored as text so that CmdOk_Click's empty test on column 4 sees the row as
                    // already saved and reuses this id.
                    GrdCheckList.Rows[i].Cells[4].Value = dt.Rows[0]["nRecID"] + "";

                }
            }

        }
    }
}
