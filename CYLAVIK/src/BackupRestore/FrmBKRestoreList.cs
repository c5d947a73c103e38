/*
 * A dialog that lists clients in a grid with tick boxes, then backs up or restores only the ticked
 * ones. isBackup decides which. On load, backup mode lists clients from the main connection.
 * Restore mode instead unzips the file at TxtPath into C:/UPVATtemp, restores it into a freshly
 * rebuilt TMPBK database and lists the clients found there. Ok joins the ticked client codes.
 * Backup copies those clients into TMPBK, dumps TMPBK to the temp folder and zips it to TxtPath.
 * Restore copies each ticked client from TMPBK into the main connection and then drops TMPBK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using CYLAVIK.Classes;
namespace CYLAVIK.BackupRestore
{
    public class FrmBKRestoreList : Form
    {  
        /// <summary>
        /// Main connection: the source for backup, the target for restore, and the connection used
        /// to drop and create TMPBK.
        /// </summary>
        DbConnection Con = new DbConnection();
        private Label label1;
        DataGridView GrdClientList;
        private ProgressBar progressBar;
        private Button CmdOk;
        private Button CmdCancel;
        private FlowLayoutPanel flowLayoutPanel2;
        private Label lblstatus;
        private FlowLayoutPanel flowLayoutPanel1;
        private PictureBox pictureBox1;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// SavePath is the zip written in backup mode and the zip read in restore mode.
        /// </summary>
        public FrmBKRestoreList(string SavePath)
        {
            InitializeComponent();
            TxtPath = SavePath;
        }
        /// <summary>
        /// Must be set before the form is shown, because Load reads it to choose where the grid's
        /// clients come from.
        /// </summary>
        public bool isBackup = true;
        string TxtPath = "";


        /// <summary>
        /// Passed unchanged to GetCustomRestore for every ticked client.
        /// </summary>
        public int DuplicateID = 0;
        private void FrmBKRestoreList_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            if (isBackup)
            {
                this.Text = "Backup";              
                label1.Text = "Select Client that you want to Backup:";
                DbConnection Con = new DbConnection();
                FillGrid(Con);
            }
            else
            {
                this.Text = "Restore";
                label1.Text = "Select Client that you want to Restore:";
                ClsBackupRestore Res = new ClsBackupRestore();
                // The temp folder is emptied before unzipping so it holds only this archive's
                // files; it is created if it does not exist.
                Res.DeleteFiles("C:/UPVATtemp", "*.*");
                if (!System.IO.Directory.Exists("C:/UPVATtemp")) System.IO.Directory.CreateDirectory("C:/UPVATtemp");

                ClsZip Zip = new ClsZip();
                System.Collections.ArrayList nArr = Zip.UnzipFile(TxtPath, "C:/UPVATtemp", true, progressBar);
                
                lblstatus.Text = "Restore Starting...";
                lblstatus.Refresh();
                // TMPBK is dropped, recreated and given its schema before the archive's data is
                // restored into it. The grid then shows clients from TMPBK, not from the main
                // database.
                DbConnection Con = CreateTempDatabase();
                // Temp files are deleted only when the restore reports success.
                if (Res.GetFullRestore(Con, "C://UPVATtemp", nArr, progressBar))
                    Res.DeleteFiles("C:/UPVATtemp", "*.*");
                progressBar.Visible = false;
                lblstatus.Visible = false;                
                FillGrid(Con);
            }
        }

        /// <summary>
        /// Column 0 is the hidden nCodeNo key, columns 1 to 5 are shown, and the appended check box
        /// becomes column 6, which CmdOk_Click reads by index. concat_ws skips NULL parts: city
        /// "Pune" with PIN "411001" becomes "Pune-411001" inside the comma-joined address.
        /// </summary>
        private void FillGrid(DbConnection Con)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = Con.Execute("select nCodeNo," + ClsSecurity.GFS("nDisplayCodeNo", "'Client Code'") + "," + ClsSecurity.GFS("cClientName", "'Client Name'") + ", " + ClsSecurity.GFS("cStatus", "'Status'") + "," + ClsSecurity.GFS("cPANNO", "'PAN No'")
                + ",concat_ws(', '," + ClsSecurity.GFS("cBldNo", "") + "," + ClsSecurity.GFS("cBldName", "") + "," + ClsSecurity.GFS("cStreet", "") + "," + ClsSecurity.GFS("cArea", "")
                + ",concat_ws('-'," + ClsSecurity.GFS("cCity", "") + "," + ClsSecurity.GFS("cPIN", "") + ")," + ClsSecurity.GFS("cDistrict", "") + "," + ClsSecurity.GFS("cState", "") + ")as 'Address' from tblclientmaster", "CLIST");

            
            GrdClientList.DataSource = dt;
            GrdClientList.AllowUserToAddRows = false;
         
            GrdClientList.Columns[0].Visible = false;            
            GrdClientList.RowHeadersVisible = false;
            GrdClientList.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            GrdClientList.Columns[2].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            GrdClientList.Columns[3].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            GrdClientList.Columns[4].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            GrdClientList.Columns[5].AutoSizeMode = DataGridViewAutoSizeColumnMode.DisplayedCells;
            DataGridViewCheckBoxColumn dgcboCheckBox = new DataGridViewCheckBoxColumn();
            dgcboCheckBox.HeaderText = "Select";
            // DisplayIndex 1 places the box just after the hidden code column, although after Add
            // its real column index is 6.
            dgcboCheckBox.DisplayIndex = 1;

            GrdClientList.Columns.GetFirstColumn(DataGridViewElementStates.Selected);
            GrdClientList.Columns.Add(dgcboCheckBox);
            GrdClientList.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
        }
        private void CmdOk_Click(object sender, EventArgs e)
        {
            string MyClientID = "";
            progressBar.Value = 0;
            progressBar.Visible = true;
            lblstatus.Text = "Checking Data ..";
            lblstatus.Visible = true;
            lblstatus.Refresh();
            progressBar.Refresh();

            // Builds a comma-separated list of codes from ticked rows; ticking codes 3 and 7 gives
            // "3,7". If nothing is ticked, the method returns before any backup or restore.
            int i;
            for (i = 0; i < GrdClientList.Rows.Count; i++)
            {               
                // An unticked cell's value converts to "" and a ticked one to "True", so only
                // ticked rows match.
                if (Convert.ToString(GrdClientList.Rows[i].Cells[6].Value) == "True")
                {                    
                    MyClientID = MyClientID + (MyClientID == ""?"":",") + GrdClientList.Rows[i].Cells[0].Value;
                }
            }
            if (MyClientID == "") return;
            if (isBackup)
            {
                // Backup order: rebuild TMPBK, copy the chosen clients from Con into it, empty the
                // temp folder, dump TMPBK there, then zip the folder to TxtPath.
                DbConnection Con1 = CreateTempDatabase();
                ClsBackupRestore BackRes = new ClsBackupRestore();
                progressBar.Visible = true;
                BackRes.GetCustomBackup(Con, Con1, MyClientID, progressBar);
                BackRes.DeleteFiles("C:/UPVATtemp", "*.*"); 
                if (!System.IO.Directory.Exists("C:/UPVATtemp")) System.IO.Directory.CreateDirectory("C:/UPVATtemp");
                lblstatus.Text = "Backup Starting...";
                lblstatus.Visible = true;
                lblstatus.Refresh();
                if (BackRes.GetFullBackup(Con1, "C:/UPVATtemp", progressBar))
                {
                    //Zip Make from FOlder
                    lblstatus.Text = "Zip File Making...";
                    lblstatus.Refresh();
                    progressBar.Visible = true;
                    progressBar.Refresh();
                    lblstatus.Refresh();
                    ClsZip Zip = new ClsZip();
                    Zip.ZipFiles("C:/UPVATtemp", TxtPath,"","*.*",progressBar,lblstatus);
                    lblstatus.Text = "Completed.";                    
                    MessageBox.Show("Backup successfully Completed.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    this.Close();
                }
                // Runs whether or not the backup succeeded. On success it runs after Close,
                // because Close does not leave the method.
                BackRes.DeleteFiles("C:/UPVATtemp", "*.*");
                progressBar.Visible = false;
                lblstatus.Visible = false;                
            }
            else
            {
                String[] ListOfConnection = CYLAVIK.Forms.Program.LenString.Split(',');
                // Connects to the TMPBK built during Load, using fields 2, 6 and 7 of
                // Program.LenString split on commas, the same way CreateTempDatabase does.
                DbConnection Con1 = new DbConnection("Localhost", "TMPBK", ListOfConnection[2], ListOfConnection[6], ListOfConnection[7]);
                ClsBackupRestore BackRes = new ClsBackupRestore();
                progressBar.Visible = true;             
                for (i = 0; i < GrdClientList.Rows.Count; i++)
                {
                    if (Convert.ToString(GrdClientList.Rows[i].Cells[6].Value) == "True")
                    {                        
                        // Each ticked client is restored in its own call, keyed by its nCodeNo.
                        BackRes.GetCustomRestore(Con1, Con, Convert.ToString(GrdClientList.Rows[i].Cells[0].Value), DuplicateID, progressBar);
                    }
                }
                // TMPBK is dropped once all ticked clients have been restored.
                Con.Execute("Drop Database if exists TMPBK");
                MessageBox.Show("Restore successfully Completed.", "Backup", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                this.Close();
            }
        }
        /// <summary>
        /// Drops and recreates TMPBK through Con. It then opens a "Localhost" connection with
        /// credentials from LenString and lets CreatDB build the schema there. Callers get an empty
        /// TMPBK each time.
        /// </summary>
        private DbConnection CreateTempDatabase()
        {
            //1) Drop Database
            Con.Execute("Drop Database if exists TMPBK");
            //2) Create Database
            Con.Execute("Create Database if not exists TMPBK");

            //3) Connect to Local connection
            String[] ListOfConnection = CYLAVIK.Forms.Program.LenString.Split(',');
            DbConnection myCon = new DbConnection("Localhost", "TMPBK", ListOfConnection[2], ListOfConnection[6], ListOfConnection[7]);
          
            clsDataBase objDB = new clsDataBase();
            objDB.CreatDB(myCon,false);
            return myCon;
        }
        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Cancel drops TMPBK in either mode, discarding any restored or copied data.
            Con.Execute("Drop Database if exists TMPBK");
            this.Close();
        }

        /// <summary>
        /// Releases designer components, then the base form's resources.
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
        /// Builds the designer layout. label1's text and the form title are replaced in Load, and
        /// the progress bar and status label stay hidden until work starts.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new Label();
            this.GrdClientList = new DataGridView();
            this.progressBar = new ProgressBar();
            this.CmdOk = new Button();
            this.CmdCancel = new Button();
            this.flowLayoutPanel2 = new FlowLayoutPanel();
            this.lblstatus = new Label();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.pictureBox1 = new PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.GrdClientList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(207, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Select Consultant that you want to ";
            // 
            // GrdClientList
            // 
            this.GrdClientList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdClientList.Location = new System.Drawing.Point(15, 47);
            this.GrdClientList.Name = "GrdClientList";
            this.GrdClientList.Size = new System.Drawing.Size(587, 331);
            this.GrdClientList.TabIndex = 1;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(31, 417);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(249, 20);
            this.progressBar.TabIndex = 16;
            this.progressBar.Visible = false;
            // 
            // CmdOk
            // 
            this.CmdOk.Location = new System.Drawing.Point(446, 414);
            this.CmdOk.Name = "CmdOk";
            this.CmdOk.Size = new System.Drawing.Size(75, 23);
            this.CmdOk.TabIndex = 15;
            this.CmdOk.Text = "&Ok";
            this.CmdOk.UseVisualStyleBackColor = true;
            this.CmdOk.Click += new EventHandler(this.CmdOk_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.DialogResult = DialogResult.Cancel;
            this.CmdCancel.Location = new System.Drawing.Point(527, 414);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(75, 23);
            this.CmdCancel.TabIndex = 14;
            this.CmdCancel.Text = "&Cancel";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new EventHandler(this.CmdCancel_Click);
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(15, 393);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(590, 1);
            this.flowLayoutPanel2.TabIndex = 13;
            // 
            // lblstatus
            // 
            this.lblstatus.AutoSize = true;
            this.lblstatus.BackColor = System.Drawing.Color.Transparent;
            this.lblstatus.Location = new System.Drawing.Point(28, 401);
            this.lblstatus.Name = "lblstatus";
            this.lblstatus.Size = new System.Drawing.Size(38, 13);
            this.lblstatus.TabIndex = 17;
            this.lblstatus.Text = "Start ..";
            this.lblstatus.Visible = false;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.BorderStyle = BorderStyle.FixedSingle;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(12, 30);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(590, 1);
            this.flowLayoutPanel1.TabIndex = 18;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = ImageLayout.None;
            this.pictureBox1.Image = CYLAVIK.Properties.Resources.BD21298_;
            this.pictureBox1.Location = new System.Drawing.Point(589, 9);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(13, 13);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 19;
            this.pictureBox1.TabStop = false;
            // 
            // FrmBKRestoreList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(615, 447);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.CmdOk);
            this.Controls.Add(this.CmdCancel);
            this.Controls.Add(this.flowLayoutPanel2);
            this.Controls.Add(this.lblstatus);
            this.Controls.Add(this.GrdClientList);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmBKRestoreList";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Backup";
            this.Load += new EventHandler(this.FrmBKRestoreList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdClientList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
