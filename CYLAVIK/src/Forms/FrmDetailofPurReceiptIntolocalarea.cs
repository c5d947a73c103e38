/*
 * Records purchase/receipt entries tagged 'DPUR' in tblsprectransgoods, keyed by the current code
 * number, financial year, period (Program.EReturnID) and office. Load fills the lookup combos,
 * picks the period family from the constructor value and fills the grid. Entering a grid row sets
 * nRecid and copies that record into the editors. New and Edit switch between browse and entry
 * modes through SetButton, and the handlers tell the modes apart by button captions. Save, Update
 * and Delete all scope their SQL by the same keys and then refill the grid.
 */
using System;
using System.Windows.Forms;
using System.Data;
namespace CYLAVIK.Forms
{
    public partial class FrmDetailofPurReceiptIntolocalarea : Form

    {
        /// <summary>
        /// Period id passed by the second constructor; it stays 0 when the parameterless
        /// constructor is used.
        /// </summary>
        int Cb;
        /// <summary>
        /// Never reassigned, so the panel check at the end of SetButton always runs.
        /// </summary>
        string GrpName = "groupBox1";
        string nMaxid = "";
        /// <summary>
        /// Key of the record last entered in the grid; Update and Delete target it, and 0 makes
        /// GetdataFromGrid skip its query.
        /// </summary>
        double nRecid = 0.0;
        /// <summary>
        /// Reused as the target of each query in turn; each control keeps whatever table it was
        /// bound to when it was assigned.
        /// </summary>
        DataTable DT = new DataTable();
        DbConnection Con = new DbConnection();

        public FrmDetailofPurReceiptIntolocalarea()
        {
            InitializeComponent();
        }
        public FrmDetailofPurReceiptIntolocalarea(int nValue)
        {
            Cb = nValue;
            InitializeComponent();
        }
        private void FrmDetailofPurReceiptIntolocalarea_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            // Offers commodity detail rows stored under period 17 for this code and year; the
            // display joins the two rates and the commodity name, and the value is the detail row
            // key later saved as nCommID.
            DT = Con.Execute("select Concat('( ', GI.cRate,'+',GI.cAddRate, ' )',TP.cName) as `CNAME`, GI.nRecID as `cCommID` From  tblcommoditydetails GI left join tblcommoditymaster TP  on GI.cCommID = TP.nRecID where nCodeNo = '"+ Program.nCodeNo + "'and nFinYear = '" + Program.cFinYear + "'  and nPeriod = '17' ", "DATA");
            
            CmbCommodity.DataSource = DT;
            CmbCommodity.DisplayMember = "CNAME";
            CmbCommodity.ValueMember = "cCommID";

            // Insertion order matters: FillPeriod switches on these indices 0, 1 and 2.
            cmbPeriod.Items.Insert(0, "Monthly");
            cmbPeriod.Items.Insert(1, "Quarterly");
            cmbPeriod.Items.Insert(2, "Annual");

            // Initial list is only the periods that already have entry-tax rows; it is replaced
            // once cmbPeriod gets a selection.
            DT = Con.Execute("Select distinct cName,nPeriod from tblrpentrytax left join tbllistfill on nPeriod=nID and cType='Period' where nCodeNo=" + Program.nCodeNo + " and nFinYear =" + Program.cFinYear + " order by nPeriod", "Period");
            CmbSPeriod.DataSource = DT;
            CmbSPeriod.ValueMember = "nPeriod";
            CmbSPeriod.DisplayMember = "cName";                
                       
            DT = Con.Execute("Select nRecID as `nID`, cName as `NameSeller` From tblcustomer where nCodeno =" + Program.nCodeNo + " and cType ='SUPP' order by nRecID", "tblcustomer");
            CmbNameManu.DataSource = DT;
            CmbNameManu.DisplayMember = "NameSeller";
            CmbNameManu.ValueMember = "nID";

            // A ComboBox starts at SelectedIndex -1 and inserting items does not change it, so
            // here the list is normally filled later, by the SelectedIndexChanged handler.
            if(cmbPeriod.SelectedIndex > -1)
            {
                FillPeriod(cmbPeriod.SelectedIndex);
            }
            // Convert.ToInt16 throws OverflowException for values outside the Int16 range.
            Program.EReturnID = Convert.ToInt16 (Cb);
            string nId = Con.ExecuteResult("Select nID From tbllistfill Where cType ='Period' and nid = '" + Program.EReturnID + "'");

            // Maps the period id to its family, using the same ranges as FillPeriod. For example,
            // 14 selects Quarterly, which fires cmbPeriod_SelectedIndexChanged and FillPeriod(1)
            // to load ids 13–16; the next line then selects 14. Ids outside 1–17 leave cmbPeriod
            // unselected.
            if (ClsCommon.val(nId) <= 12 && ClsCommon.val(nId) > 0)
            {                
                cmbPeriod.Text = "Monthly";
            }
            else if (ClsCommon.val(nId) <= 16 && ClsCommon.val(nId) > 12)
            {                
                cmbPeriod.Text = "Quarterly";
            }
            else if (ClsCommon.val(nId) == 17)
            {                
                cmbPeriod.Text = "Annual";
            }
            
            ClsCommon.SetSelectedValue(CmbSPeriod, Program.EReturnID);

            // These exact strings are stored as cSPType, and Validation and
            // CmbTPurchase_SelectedIndexChanged compare against "From Manufacturer", so rewording
            // one breaks those checks.
            CmbTPurchase.Items.Add("OutSide UP");
            CmbTPurchase.Items.Add("From Manufacturer");
            CmbTPurchase.Items.Add("Tax Paid at Preceding Stage");
            CmbTPurchase.Items.Add("Tax Not Paid at Preceding Stage");
            CmbTPurchase.Items.Add("Other");
            // Starts in browse mode; the grid may already have raised RowEnter while binding, so
            // GetdataFromGrid loads the current row if nRecid is set.
            SetButton(false, 0);
            FillGrid();
            GetdataFromGrid();
        }
        /// <summary>
        /// cVal true enters entry mode (Save/Update/Cancel captions), false returns to browse.
        /// ButtonNo 1 comes from New, 2 from Edit and 0 resets. Delete is enabled only while
        /// editing an existing row.
        /// </summary>
        void SetButton(bool cVal, short ButtonNo)
        {
            if (ButtonNo == 1)
            {
                CmdEdit.Enabled = !cVal;
                CmdDelete.Enabled = false;
            }
            else if (ButtonNo == 2)
            {
                CmdNew.Enabled = !cVal;
                CmdDelete.Enabled = cVal;
            }
            else if (ButtonNo == 0)
            {
                CmdNew.Enabled = true;
                CmdEdit.Enabled = true;
                CmdDelete.Enabled = false;
            }
            if (cVal)
            {
                CmdNew.Text = "&Save";
                CmdEdit.Text = "&Update";
                CmdExit.Text = "&Cancel";
            }
            else
            {
                CmdNew.Text = "&New";
                CmdEdit.Text = "&Edit";
                CmdExit.Text = "E&xit";
            }
            if (GrpName == "groupBox1")
            {
                // The input panel is enabled only while a Save or Update caption is showing.
                tableLayoutPanel1.Enabled = CmdNew.Text == "&Save" || CmdEdit.Text == "&Update";
            }
        }
        private void CmdNew_Click(object sender, EventArgs e)
        {
            // If the lock check fails, nothing is saved or cleared.
            if (Program.CheckLock() == false) return;
            if (CmdNew.Text == "&Save")
            {                
                if (Validation() == false) return;                

                // The next key is the maximum over the whole table plus one, and 1 when the table
                // is empty; for example, a maximum of 41 gives 42.
                nMaxid = Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblsprectransgoods ");
                // The period comes from Program.EReturnID, not from the CmbSPeriod selection, and
                // 'DPUR' marks these rows so the other queries can pick them out.
                Con.Execute("INSERT INTO  tblsprectransgoods( nRecID , nCodeNo , nFinYear , nPeriod  ,nOfficeID, cFromType,nCommID,cSPType,cManufacturer,cInvoiceNo,cDate,nGvalue,nOtherE,nAmtEntryTax) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.EReturnID + "," + Program.nOfficeID + ",'DPUR','" + CmbCommodity.SelectedValue + "','" + CmbTPurchase.Text + "','" + CmbNameManu.SelectedValue + "'," + TxtInvoiceno.Text + ",'" + TxtInvoiceDate.Text  + "','" + TxtValueGoods.Text  + "','" + TxtOthEx.Text + "','" + TxtAmtofTax.Text+ "')");                
               
                FillGrid();
            }
            else
            {
                ClearData();
            }
            // The caption is read before SetButton changes it: "&New" means the fields were just
            // cleared and entry mode starts, while "&Save" means a save just ran and browse mode
            // returns.
            SetButton(CmdNew.Text == "&New", 1);
        }
        private void CmdEdit_Click(object sender, EventArgs e)
        {
            if (Program.CheckLock() == false) return;
            if (CmdEdit.Text == "&Update")
            {                

                // Overwrites the record in nRecid, matched on the same code, year, period, office
                // and type keys the grid query uses.
                Con.Execute("UPDATE tblsprectransgoods " +
                " SET nCommID = '" + CmbCommodity.SelectedValue + "', " +
                " cSPType = '" + CmbTPurchase.Text + "' , " +
                " cManufacturer = '" + CmbNameManu.SelectedValue + "' " +
                " , cInvoiceNo=" + TxtInvoiceno.Text + 
                " , cDate = '" + TxtInvoiceDate.Text + "' " +
                " , nGvalue='" + TxtValueGoods.Text + "' " +
                " , nOtherE = '" + TxtOthEx.Text + "' " +
                " , nAmtEntryTax = " + TxtAmtofTax.Text + "  "+
                " Where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFromType = 'DPUR'");

                FillGrid();
            }

            // Same toggle as New: "&Edit" enters update mode, "&Update" returns to browse.
            SetButton(CmdEdit.Text == "&Edit", 2);
        }
        /// <summary>
        /// Reloads the record in nRecid into the editors; when no row matches, the editors keep
        /// what GridClick cleared.
        /// </summary>
        private void GetdataFromGrid()
        {            
            DataTable dt = new DataTable();
            if (nRecid > 0)
            {
                dt = Con.Execute("Select SP.nCommID as `nCommID`,SP.cSPType as`cSPType`,SP.cManufacturer as`cManufacturer`,SP.cInvoiceNo as `cInvoiceNo`,SP.cDate as `cDate`,SP.nGvalue as `nGvalue` ,SP.nOtherE as `nOtherE`,SP.nAmtEntryTax as `nAmtEntryTax` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommId Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + " and SP.nRecId=" + nRecid + " and SP.cFromType = 'DPUR' order By SP.nRecid", "tblsprectransgoods");

                if (dt.Rows.Count > 0)
                {
                    ClsCommon.SetSelectedValue(CmbCommodity, dt.Rows[0]["nCommID"]);
                    CmbTPurchase.Text = dt.Rows[0]["cSPType"].ToString();
                    // Selects the manufacturer only through a lookup confirming it is a 'SUPP'
                    // customer of this code number.
                    ClsCommon.SetSelectedValue(CmbNameManu, ClsCommon.val( Con.ExecuteResult("Select nRecId From tblcustomer  Where nCodeno =" + Program.nCodeNo + " and nRecid = '" + ClsCommon.val(dt.Rows[0]["cManufacturer"]+"") + "' and cType = 'SUPP'") + ""));   
                    TxtInvoiceno.Text = dt.Rows[0]["cInvoiceNo"].ToString();
                    TxtInvoiceDate.Text = dt.Rows[0]["cDate"].ToString();
                    TxtValueGoods.Text = dt.Rows[0]["nGvalue"].ToString();
                    TxtOthEx.Text = dt.Rows[0]["nOtherE"].ToString();
                    TxtAmtofTax.Text = dt.Rows[0]["nAmtEntryTax"].ToString();
                }
            }
        }
        /// <summary>
        /// The later code indexes columns by position, so the SELECT column order must stay as is:
        /// column 0 is the hidden key that GridClick reads.
        /// </summary>
        void FillGrid()
        {
            GrdDetailpurrIntolSale.RowHeadersVisible = false;
            GrdDetailpurrIntolSale.ColumnHeadersVisible = true;

            DT = Con.Execute("Select SP.nRecID as `nRecID`,  MAS.cName as `Name of Commodity`,SP.cSPType as `Type of Purchase`,Cust.cName as `Name of Manufacturer`,SP.cInvoiceNo as `Invoice No.`,SP.cDate as `Invoice Date`,SP.nGvalue as `Value of Goods(incl exp)` , SP.nOtherE as `Other expenses`,SP.nAmtEntryTax as `Amount of Entry Tax Charged` From tblsprectransgoods as SP  left join tblcommoditydetails as `COM` ON COM.nRecID=SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID=COM.cCommId left join tblcustomer as `Cust` ON SP.cManufacturer=Cust.nRecID Where SP.nCodeNo=" + Program.nCodeNo + " and SP.nFinYear=" + Program.cFinYear + " and SP.nPeriod =" + Program.EReturnID + "  and SP.nOfficeID = " + Program.nOfficeID + "  and SP.cFromType = 'DPUR' order By SP.nRecid", "tblsprectransgoods");

            GrdDetailpurrIntolSale.DataSource = DT;
            GrdDetailpurrIntolSale.Columns[0].Visible = false;
            GrdDetailpurrIntolSale.Columns[1].Width = 200;
            GrdDetailpurrIntolSale.Columns[2].Width = 120;
            GrdDetailpurrIntolSale.Columns[3].Width = 120;
            GrdDetailpurrIntolSale.Columns[4].Width = 100;
            GrdDetailpurrIntolSale.Columns[5].Width = 90;
            GrdDetailpurrIntolSale.Columns[6].Width = 150;
            GrdDetailpurrIntolSale.Columns[7].Width = 100;
            GrdDetailpurrIntolSale.Columns[8].Width = 100;

            // Columns 7 and 8 are the other-expenses and entry-tax amounts.
            ClsCommon.GridAlignmentCol(GrdDetailpurrIntolSale , 7, DataGridViewContentAlignment.MiddleRight);
            ClsCommon.GridAlignmentCol(GrdDetailpurrIntolSale, 8, DataGridViewContentAlignment.MiddleRight);

            
            GrdDetailpurrIntolSale.Columns[1].ReadOnly = true;

            GrdDetailpurrIntolSale.Columns[2].MinimumWidth = 100;
            GrdDetailpurrIntolSale.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;           
            
            GrdDetailpurrIntolSale.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            ClsCommon.SetNonSort(GrdDetailpurrIntolSale);
            ClsCommon.SetFontBold(GrdDetailpurrIntolSale, DataGridViewContentAlignment.MiddleCenter);

        }
        /// <summary>
        /// Disables Edit on the grid's last row, then clears the editors before loading so fields
        /// missing from the record show blank.
        /// </summary>
        void GridClick(int RowIndex)
        {
            if (RowIndex >= 0)
            {
                CmdEdit.Enabled = !(RowIndex == GrdDetailpurrIntolSale.Rows.Count - 1);
                // Reads the hidden nRecID column of the entered row.
                nRecid = Convert.ToDouble(GrdDetailpurrIntolSale[0, RowIndex].Value);
                ClearData();
                GetdataFromGrid();
            }
        }
        private void CmdDelete_Click(object sender, EventArgs e)
        {

            DialogResult Result;
            Result = MessageBox.Show("Are You Sure,You want to Delete Current Record", "CylaVik", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);

            // DialogResult.Yes formats as "Yes", so only a Yes answer deletes.
            if (Result.ToString() == "Yes")
            {

                Con.Execute("Delete From tblsprectransgoods where nRecID= '" + nRecid + "' and nCodeNo =" + Program.nCodeNo + " and nFinYear = '" + Program.cFinYear + "' and nPeriod = " + Program.EReturnID + "  and nOfficeID = " + Program.nOfficeID + " and cFromType = 'DPUR'");
                FillGrid();
            }
            // Returns to browse mode whether or not the record was deleted.
            SetButton(false, 0);
        }
        private void CmdExit_Click(object sender, EventArgs e)
        {
            // The caption decides the action: in browse mode the form closes; in entry mode,
            // Cancel discards the typed values by reloading the current row.
            if (CmdExit.Text != "&Cancel")
                this.Close();
            else
            {
                SetButton(false, 0);
                if (GrdDetailpurrIntolSale.CurrentRow != null)
                    GridClick(GrdDetailpurrIntolSale.CurrentRow.Index);
                else
                    CmdEdit.Enabled = false;
            }
        }
        /// <summary>
        /// Sets blank text rather than the "0.00" defaults the designer assigns.
        /// </summary>
        void ClearData()
        {

            ClsCommon.ClearSelection(CmbCommodity);
            CmbTPurchase.SelectedIndex = -1;
            ClsCommon.ClearSelection(CmbNameManu);
            TxtInvoiceno.Text = "";
            TxtInvoiceDate.Text = "";
            TxtValueGoods.Text = "";
            TxtOthEx.Text = "";
            TxtAmtofTax.Text = "";
        }
        private void GrdDetailpurrIntolSale_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            GridClick(e.RowIndex);
        }

        /// <summary>
        /// Runs whenever the form regains focus, so any unsaved values in the editors are replaced
        /// by the current row's record.
        /// </summary>
        private void FrmDetailofPurReceiptIntolocalarea_Activated(object sender, EventArgs e)
        {
            if (GrdDetailpurrIntolSale.Rows.Count > 0)
                ClsCommon.SetFontBold(GrdDetailpurrIntolSale, GrdDetailpurrIntolSale.Rows.Count - 1);
            if (GrdDetailpurrIntolSale.CurrentRow != null)
                GridClick(GrdDetailpurrIntolSale.CurrentRow.Index);
            else
                CmdEdit.Enabled = false;
        }
        /// <summary>
        /// Index 0 lists period ids 1–12, 1 lists 13–16 and 2 lists 17; any other index binds an
        /// empty table.
        /// </summary>
        void FillPeriod(int ReturnPrdID)
        {
            DbConnection Conn = new DbConnection();
       
            DataTable DT = new DataTable();

            if (ReturnPrdID == 0)
            {            
                DT = Conn.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 1 and 12", "tbllistfill");
            }
            else if (ReturnPrdID == 1)
            {               
                DT = Conn.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid between 13 and 16", "tbllistfill");
            }
            else if (ReturnPrdID == 2)
            {                
                DT = Conn.Execute("Select cName , nID From tbllistfill Where cType ='Period' and nid =17", "tbllistfill");
            }
            CmbSPeriod.DataSource = DT;
            CmbSPeriod.DisplayMember = "cName";
            CmbSPeriod.ValueMember = "nID";

        }
        private void cmbPeriod_SelectedIndexChanged(object sender, EventArgs e)
        {
            if(cmbPeriod.SelectedIndex > -1)
            {
                FillPeriod(cmbPeriod.SelectedIndex);
            }
        }
        /// <summary>
        /// Value of goods must be nonzero. Entry tax is required only for "From Manufacturer", so
        /// type "Other" with tax 0 passes.
        /// </summary>
        private bool Validation()
        {
            if(ClsCommon.val(TxtValueGoods.Text) == 0)
            {
                MessageBox.Show("Please Enter Value Of Goods", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtValueGoods.Focus();
                return false;
            }
            else if(ClsCommon.val(TxtAmtofTax.Text) == 0 && CmbTPurchase.Text == "From Manufacturer")
            {
                MessageBox.Show("Please Entry Amount Of Tax", "CYLAVIK", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                TxtAmtofTax.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Disabled fields keep their current values, and those values are still written on Save or
        /// Update.
        /// </summary>
        private void CmbTPurchase_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (CmbTPurchase.Text == "From Manufacturer")
            {
                CmbNameManu.Enabled = true;
                TxtInvoiceno.Enabled = true;
                TxtAmtofTax.Enabled = true;
            }
            else
            {
                CmbNameManu.Enabled = false;
                TxtInvoiceno.Enabled = false;
                TxtAmtofTax.Enabled = false;
            }
        }
    }
}
