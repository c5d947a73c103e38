using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace CYLAVIK.Forms
{
    public partial class FrmDeclarationForm : Form
    {
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Button cmdExit;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupMusicTasks;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPart1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPart2;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormc;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormF;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormH;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormXXI;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormEIEII;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFormXXXVIII;
        private System.Windows.Forms.Label lblheader;
        private System.Windows.Forms.Button CmdImport;

        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmDeclarationForm));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.CmdSave = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.smartExplorerTaskPane = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.groupMusicTasks = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group("Form Issued");
            this.taskPart1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form Issued Part 1");
            this.taskPart2 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form Issued Part 2");
            this.taskFormc = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form C");
            this.taskFormEIEII = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form EI/EII");
            this.taskFormF = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form F");
            this.taskFormH = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form H");
            this.taskFormXXI = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form XXI");
            this.taskFormXXXVIII = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task("Form XXXVIII");
            this.lblheader = new System.Windows.Forms.Label();
            this.CmdImport = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            resources.ApplyResources(this.dataGridView1, "dataGridView1");
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.dataGridView1_RowsAdded);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            // 
            // CmdSave
            // 
            resources.ApplyResources(this.CmdSave, "CmdSave");
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // cmdExit
            // 
            resources.ApplyResources(this.cmdExit, "cmdExit");
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // smartExplorerTaskPane
            // 
            this.smartExplorerTaskPane.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this.smartExplorerTaskPane, "smartExplorerTaskPane");
            this.smartExplorerTaskPane.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.groupMusicTasks});
            this.smartExplorerTaskPane.Name = "smartExplorerTaskPane";
            // 
            // groupMusicTasks
            // 
            this.groupMusicTasks.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.taskPart1,
            this.taskPart2,
            this.taskFormc,
            this.taskFormEIEII,
            this.taskFormF,
            this.taskFormH,
            this.taskFormXXI,
            this.taskFormXXXVIII});
            this.groupMusicTasks.Name = "groupMusicTasks";
            this.groupMusicTasks.SpecialGroup = true;
            resources.ApplyResources(this.groupMusicTasks, "groupMusicTasks");
            // 
            // taskPart1
            // 
            this.taskPart1.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskPart1.Name = "taskPart1";
            resources.ApplyResources(this.taskPart1, "taskPart1");
            this.taskPart1.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskPart2
            // 
            this.taskPart2.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskPart2.Name = "taskPart2";
            resources.ApplyResources(this.taskPart2, "taskPart2");
            this.taskPart2.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormc
            // 
            this.taskFormc.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormc.Name = "taskFormc";
            resources.ApplyResources(this.taskFormc, "taskFormc");
            this.taskFormc.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormEIEII
            // 
            this.taskFormEIEII.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormEIEII.Name = "taskFormEIEII";
            resources.ApplyResources(this.taskFormEIEII, "taskFormEIEII");
            this.taskFormEIEII.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormF
            // 
            this.taskFormF.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormF.Name = "taskFormF";
            resources.ApplyResources(this.taskFormF, "taskFormF");
            this.taskFormF.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormH
            // 
            this.taskFormH.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormH.Name = "taskFormH";
            resources.ApplyResources(this.taskFormH, "taskFormH");
            this.taskFormH.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormXXI
            // 
            this.taskFormXXI.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormXXI.Name = "taskFormXXI";
            resources.ApplyResources(this.taskFormXXI, "taskFormXXI");
            this.taskFormXXI.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // taskFormXXXVIII
            // 
            this.taskFormXXXVIII.Image = global::CYLAVIK.Properties.Resources.BD14792_;
            this.taskFormXXXVIII.Name = "taskFormXXXVIII";
            resources.ApplyResources(this.taskFormXXXVIII, "taskFormXXXVIII");
            this.taskFormXXXVIII.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.task_Click);
            // 
            // lblheader
            // 
            resources.ApplyResources(this.lblheader, "lblheader");
            this.lblheader.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblheader.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.lblheader.ForeColor = System.Drawing.Color.Blue;
            this.lblheader.Name = "lblheader";
            // 
            // CmdImport
            // 
            resources.ApplyResources(this.CmdImport, "CmdImport");
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.UseVisualStyleBackColor = true;
            this.CmdImport.Click += new System.EventHandler(this.CmdImport_Click);
            // 
            // FrmDeclarationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.CmdImport);
            this.Controls.Add(this.lblheader);
            this.Controls.Add(this.smartExplorerTaskPane);
            this.Controls.Add(this.cmdExit);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.dataGridView1);
            this.Name = "FrmDeclarationForm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmDeclarationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
