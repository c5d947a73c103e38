/*
 * Edits one annex's lists for the current client and financial year in a single grid, one section
 * at a time. Each task-pane click does three things: it lays out the grid through
 * ClsClientDesign.DesignAnnexC, sets the caption and the shared static cType, and then calls
 * FilldataFrom to load that section's rows. The form opens on section DMG. Sections SP and TM each
 * read and write their own table, while every other code shares tblAnnxcDMGToConsum, told apart by
 * its cType column. Saving replaces the section's stored rows with the grid's rows in one
 * transaction and then reloads. Row deletion only touches the grid, so a removal reaches the
 * database on the next save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmAnnexC : Form
    {
        public FrmAnnexC()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Section code of what the grid currently shows. It is static, so every instance of this
        /// form shares it. The task handlers and the Load handler set it, and CmdSave_Click and
        /// GrdAnnxC_CellClick read it to choose the table and the delete column.
        /// </summary>
        public static string cType=""; 

        private void taskSourcePower_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {

        // Layout 2 is used only for SP, layout 3 only for TM, and layout 1 for every other
        // section. The layout is applied before FilldataFrom writes cells 0 to 4.
        ClsClientDesign Obj = new ClsClientDesign();
        Obj.DesignAnnexC(GrdAnnxC, 2);
        FilldataFrom("SP");
        cType = "SP";
        lblCaption.Text = taskSourcePower.Text;
       
    
        }
        private void FrmAnnexC_Load(object sender, EventArgs e)
        {
            try
            {

           
           // Opening the form shows the same section as taskDMG_Click, using layout 1 and code
           // DMG.
           ClsClientDesign Obj = new ClsClientDesign();
           Obj.DesignAnnexC(GrdAnnxC, 1);
           lblCaption.Text = "Description of Manufactured Goods";
           cType = "DMG";
           FilldataFrom("DMG"); 
            }
            catch (Exception ex )
            {

                // The message names the form and handler so the failing step can be located.
                MessageBox.Show(ex.Message + " in Form FrmAnnexC" + " Section " + "FrmAnnexC_Load");
            }
        }
        /// <summary>
        /// Every query, insert and transaction statement in this form goes through this one object.
        /// </summary>
        DbConnection Con = new DbConnection();
        /// <summary>
        /// The parameter hides the static cType field, so the section is always passed in by the
        /// caller. Each branch rebuilds the grid from scratch with rows filtered by Program.nCodeNo
        /// and Program.cFinYear in nID order. Cell 0 holds the stored nID and cell 1 holds a serial
        /// number starting at 1.
        /// </summary>
        private void FilldataFrom(string cType)
        {
            DataTable Dt = new DataTable();
            if (cType == "SP")
            {
                Dt = Con.Execute("select * from tblAnnxCSOP where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "' order by nID", "CList");
                GrdAnnxC.Rows.Clear();
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    GrdAnnxC.Rows.Add(1);
                    GrdAnnxC.Rows[i].Cells[0].Value = Dt.Rows[i]["nID"];
                    GrdAnnxC.Rows[i].Cells[1].Value = i + 1;
                    GrdAnnxC.Rows[i].Cells[2].Value = Dt.Rows[i]["cSource"];
                    GrdAnnxC.Rows[i].Cells[3].Value = Dt.Rows[i]["cCapacityKVA"];
                    GrdAnnxC.Rows[i].Cells[4].Value = Dt.Rows[i]["nFSPG"];
                }
                // Cell 0 of the last grid row is set to one more than cell 0 of the row before it,
                // or to 1 when it is the only row. For example, if rows 0 to 2 hold nIDs 4, 9 and
                // 12 and the last row is index 3, it gets 13.
                if (GrdAnnxC.Rows.Count == 1)
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 2].Cells[0].Value) + 1;
                }
            }
            else if (cType == "TM")
            {
                Dt = Con.Execute("select * from tblAnnxCTradeMark where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "'  order by nID", "CList");
                GrdAnnxC.Rows.Clear();
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    GrdAnnxC.Rows.Add(1);
                    GrdAnnxC.Rows[i].Cells[0].Value = Dt.Rows[i]["nID"];
                    GrdAnnxC.Rows[i].Cells[1].Value = i + 1;
                    GrdAnnxC.Rows[i].Cells[2].Value = Dt.Rows[i]["cCode"];
                    GrdAnnxC.Rows[i].Cells[3].Value = Dt.Rows[i]["cTradeMark"];
                    GrdAnnxC.Rows[i].Cells[4].Value = Dt.Rows[i]["cISIMark"];
                    // Only this cell is converted to a string before display.
                    GrdAnnxC.Rows[i].Cells[5].Value = Dt.Rows[i]["cISCert"].ToString();
                }
                if (GrdAnnxC.Rows.Count == 1)
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 2].Cells[0].Value) + 1;
                }
            }                
            else 
            {
                // Every section other than SP and TM shares this table and is selected by the
                // cType filter, so only cCommodityCode is shown after the id and serial.
                Dt = Con.Execute("select * from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "' and cType='" + cType + "' order by nID", "CList");
                GrdAnnxC.Rows.Clear();
                for (int i = 0; i < Dt.Rows.Count; i++)
                {
                    GrdAnnxC.Rows.Add(1);
                    GrdAnnxC.Rows[i].Cells[0].Value = Dt.Rows[i]["nID"];
                    GrdAnnxC.Rows[i].Cells[1].Value = i + 1;
                    GrdAnnxC.Rows[i].Cells[2].Value = Dt.Rows[i]["cCommodityCode"];
                }
                if (GrdAnnxC.Rows.Count == 1)
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = 1;
                }
                else
                {
                    GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 1].Cells[0].Value = Convert.ToDouble(GrdAnnxC.Rows[GrdAnnxC.Rows.Count - 2].Cells[0].Value) + 1;
                }
            }    

        }

        private void taskDMG_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
           try
           {
             ClsClientDesign  Obj = new ClsClientDesign();
             Obj.DesignAnnexC(GrdAnnxC, 1);
             lblCaption.Text = "Description of Manufactured Goods";
             cType = "DMG";
             // Unlike the Load handler, errors here show only the exception message.
             FilldataFrom(cType);
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }

        private void taskTradeMark_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
           try
           {
             ClsClientDesign  Obj = new ClsClientDesign();
             Obj.DesignAnnexC(GrdAnnxC, 3);
             lblCaption.Text = "Trade Mark";
             cType = "TM";
             FilldataFrom(cType);
           }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }

        /// <summary>
        /// The handler name differs from what it loads: it switches to section RMR.
        /// </summary>
        private void taskAdditional_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
           try
            {
            ClsClientDesign Obj = new ClsClientDesign();
            Obj.DesignAnnexC(GrdAnnxC, 1);
            lblCaption.Text = "Raw Material Required";
            cType="RMR";
            FilldataFrom(cType);
            }
           catch (Exception ex)
           {
               MessageBox.Show(ex.Message);
           }
        }


        /// <summary>
        /// This handler switches to section BPWP, not to anything its name suggests.
        /// </summary>
        private void taskBusinessDetail_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                ClsClientDesign Obj = new ClsClientDesign();
                Obj.DesignAnnexC(GrdAnnxC, 1);
                cType = "BPWP";
                lblCaption.Text = "By-Products or Waste Products";
                FilldataFrom(cType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void taskCG_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                ClsClientDesign Obj = new ClsClientDesign();
                Obj.DesignAnnexC(GrdAnnxC, 1);
                // The caption is taken from the clicked item's own text, as in the PM, FL and CS
                // handlers below.
                lblCaption.Text = taskCG.Text;
                cType = "CG";
                FilldataFrom(cType);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void taskPackingMater_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                ClsClientDesign Obj = new ClsClientDesign();
                Obj.DesignAnnexC(GrdAnnxC, 1);
                cType = "PM";
                lblCaption.Text = taskPackingMater.Text;
                FilldataFrom("PM");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void taskFuelLubricant_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                ClsClientDesign Obj = new ClsClientDesign();
                Obj.DesignAnnexC(GrdAnnxC, 1);
                lblCaption.Text = taskFuelLubricant.Text;
                cType = "FL";
                FilldataFrom("FL");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void taskConsumable_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            try
            {
                ClsClientDesign Obj = new ClsClientDesign();
                Obj.DesignAnnexC(GrdAnnxC, 1);
                lblCaption.Text = taskConsumable.Text;
                cType = "CS";
                FilldataFrom("CS");

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        
        private void CmdSave_Click(object sender, EventArgs e)
        {
            try
            {

                // Saves whichever section was last loaded, because the static cType is read rather
                // than anything from the grid.
                SaveData(cType);
          
            }
            catch (Exception ex)
            {
                // Undoes the delete and any inserts SaveData already sent. The reload is skipped,
                // so the grid keeps the user's unsaved edits.
                Con.Execute("ROLLBACK");
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Replaces the stored rows of one section with the grid's rows. It first opens a
        /// transaction, then deletes the section's rows for this client and year, inserts one row
        /// per grid row, commits, and finally reloads the grid.
        /// </summary>
        private void SaveData(string cType)
        {
            DataTable Dt = new DataTable();
            Con.Execute("START TRANSACTION");
            if (cType == "SP")
            {
                Con.Execute("delete from tblAnnxCSOP where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "'");
                for (int i=0; i<GrdAnnxC.Rows.Count; i++)
                {
                    // Only rows with a non-empty serial in cell 1 are written. Cell 0 is never
                    // inserted, and the grid's id column is rebuilt from the table when it
                    // reloads.
                    if (Convert.ToString(GrdAnnxC.Rows[i].Cells[1].Value) != "")
                    {
                        Con.Execute("insert into tblAnnxCSOP(nCodeNo,cFinYear,cSource,cCapacityKVA,nFSPG)"
                          + "values('" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[2].Value)) + "'"
                        + ",'" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[3].Value)) + "','" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[4].Value)) + "')");

                    }
                }
            }

            else if (cType == "TM")
            {
                Con.Execute("delete from tblAnnxCTradeMark where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "'");
                
                for (int i=0; i<GrdAnnxC.Rows.Count; i++)
                {
                    if (Convert.ToString(GrdAnnxC.Rows[i].Cells[1].Value) != "")
                    {
                        Con.Execute("insert into tblAnnxCTradeMark(nCodeNo,cFinYear,cCode,cTradeMark,cISIMark,cIsCert)"
                          + "values('" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[2].Value)) + "'"
                        + ",'" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[3].Value)) + "','" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[4].Value)) + "','"
                            + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[5].Value))+ "')");
                    }
                }

            }
            else 
            {
                // The cType filter limits the delete to this section, so the other sections in the
                // shared table stay intact.
                Con.Execute("delete from tblAnnxcDMGToConsum where nCodeNo=" + Program.nCodeNo + " and cFinYear='" + Program.cFinYear + "' and cType='" + cType + "'");
                
                for (int i=0; i<GrdAnnxC.Rows.Count; i++)
                {   
                   if (Convert.ToString(GrdAnnxC.Rows[i].Cells[1].Value) != "")
                    {
                        Con.Execute("insert into tblAnnxcDMGToConsum(nCodeNo,cFinYear,cCommodityCode,cType)"
                          + "values('" + Program.nCodeNo + "','" + Program.cFinYear + "','" + ClsCommon.datastr(Convert.ToString(GrdAnnxC.Rows[i].Cells[2].Value)) + "','" + cType + "')");
                    }
                }
            }
            Con.Execute("COMMIT");

            // Reloading after the commit makes the grid show exactly what was stored, with nIDs
            // read back from the table.
            FilldataFrom(cType);
        
        }

        private void GrdAnnxC_CellClick(object sender, DataGridViewCellEventArgs e)
        {

            try
            {
                if (cType == "SP")
                {
                    // Column 5 is the one just after SP's last data column, 4. The last grid row
                    // and the header (row -1) can never be deleted.
                    if (e.ColumnIndex == 5 && GrdAnnxC.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {


                        // The dialog result is compared as text, so only a "Yes" answer deletes.
                        if ((MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Nova e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                        {

                            GrdAnnxC.Rows.RemoveAt(e.RowIndex);
                            // Removal affects the grid only, and the rows are then renumbered. The
                            // database row goes away only when SaveData rewrites the section.
                            ClsCommon.SetReIndex(GrdAnnxC, (byte)0);

                        }

                    }
                }
                else if (cType == "TM")
                {
                    // For TM the delete column is 6, one past the trade-mark data in cells 0 to 5.
                    if (e.ColumnIndex == 6 && GrdAnnxC.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {


                        if ((MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Nova e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                        {

                            GrdAnnxC.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdAnnxC, (byte)0);

                        }

                    }
                }
                else
                {
                    // The shared-table sections show only cells 0 to 2, so clicking column 3
                    // deletes.
                    if (e.ColumnIndex == 3 && GrdAnnxC.Rows.Count - 1 != e.RowIndex && e.RowIndex != -1)
                    {


                        if ((MessageBox.Show("Are You Sure...???? You want to Delete Current Record", "Nova e UPVAT", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk)).ToString() == "Yes")
                        {

                            GrdAnnxC.Rows.RemoveAt(e.RowIndex);
                            ClsCommon.SetReIndex(GrdAnnxC, (byte)0);

                        }

                    }
               
                }

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        private void GrdAnnxC_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            // Runs on every added row, including each Rows.Add(1) in FilldataFrom, so numbering is
            // refreshed as the grid fills.
            ClsCommon.SetReIndex(GrdAnnxC, (byte)1);
        }

        private void CmdExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Left empty, so grid data errors routed here are not reported.
        /// </summary>
        private void GrdAnnxC_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }

        private void smartExplorerTaskPane_Click(object sender, EventArgs e)
        {

        }

    }


   
}
