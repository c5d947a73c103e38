namespace CYLAVIK.Forms
{
    partial class FrmAnnexC
    {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.GrdAnnxC = new System.Windows.Forms.DataGridView();
            this.smartExplorerTaskPane = new Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane(this.components);
            this.groupTasks = new Xceed.SmartUI.Controls.ExplorerTaskPane.Group();
            this.taskDMG = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskAdditional = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskBusinessDetail = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskCG = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskPackingMater = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskFuelLubricant = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskConsumable = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskSourcePower = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.taskTradeMark = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.task1 = new Xceed.SmartUI.Controls.ExplorerTaskPane.Task();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.lblCaption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.GrdAnnxC)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane)).BeginInit();
            this.SuspendLayout();
            // 
            // GrdAnnxC
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdAnnxC.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.GrdAnnxC.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.GrdAnnxC.DefaultCellStyle = dataGridViewCellStyle2;
            this.GrdAnnxC.GridColor = System.Drawing.Color.LightGray;
            this.GrdAnnxC.Location = new System.Drawing.Point(167, 34);
            this.GrdAnnxC.Name = "GrdAnnxC";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Beige;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.GrdAnnxC.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.GrdAnnxC.RowHeadersVisible = false;
            this.GrdAnnxC.Size = new System.Drawing.Size(541, 187);
            this.GrdAnnxC.TabIndex = 16;
            this.GrdAnnxC.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdAnnxC_CellClick);
            this.GrdAnnxC.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.GrdAnnxC_DataError);
            this.GrdAnnxC.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.GrdAnnxC_RowsAdded);
            // 
            // smartExplorerTaskPane
            // 
            this.smartExplorerTaskPane.Cursor = System.Windows.Forms.Cursors.Default;
            this.smartExplorerTaskPane.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.smartExplorerTaskPane.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.groupTasks});
            this.smartExplorerTaskPane.Location = new System.Drawing.Point(0, 0);
            this.smartExplorerTaskPane.Name = "smartExplorerTaskPane";
            this.smartExplorerTaskPane.Size = new System.Drawing.Size(161, 376);
            this.smartExplorerTaskPane.TabIndex = 17;
            this.smartExplorerTaskPane.Click += new System.EventHandler(this.smartExplorerTaskPane_Click);
            // 
            // groupTasks
            // 
            this.groupTasks.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.taskDMG,
            this.taskAdditional,
            this.taskBusinessDetail,
            this.taskCG,
            this.taskPackingMater,
            this.taskFuelLubricant,
            this.taskConsumable,
            this.taskSourcePower,
            this.taskTradeMark});
            this.groupTasks.Name = "groupMusicTasks";
            this.groupTasks.SpecialGroup = true;
            this.groupTasks.Text = "Annexure C";
            // 
            // taskDMG
            // 
            this.taskDMG.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskDMG.Name = "taskClientInfo";
            this.taskDMG.Text = "Description of Manufactured Goods";
            this.taskDMG.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskDMG_Click);
            // 
            // taskAdditional
            // 
            this.taskAdditional.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskAdditional.Name = "taskAdditional";
            this.taskAdditional.Text = "Raw Material Required";
            this.taskAdditional.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskAdditional_Click);
            // 
            // taskBusinessDetail
            // 
            this.taskBusinessDetail.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskBusinessDetail.Name = "taskBusinessDetail";
            this.taskBusinessDetail.Text = "By-Products or Waste Products";
            this.taskBusinessDetail.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskBusinessDetail_Click);
            // 
            // taskCG
            // 
            this.taskCG.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskCG.Name = "taskBankDetail";
            this.taskCG.Text = "Capital Goods";
            this.taskCG.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskCG_Click);
            // 
            // taskPackingMater
            // 
            this.taskPackingMater.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskPackingMater.Name = "taskRegistration";
            this.taskPackingMater.Text = "Packing Material";
            this.taskPackingMater.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskPackingMater_Click);
            // 
            // taskFuelLubricant
            // 
            this.taskFuelLubricant.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskFuelLubricant.Name = "taskChangeBusiness";
            this.taskFuelLubricant.Text = "Fuel And Lubricants";
            this.taskFuelLubricant.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskFuelLubricant_Click);
            // 
            // taskConsumable
            // 
            this.taskConsumable.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskConsumable.Name = "taskAnnxC";
            this.taskConsumable.Text = "Consumable Stores";
            this.taskConsumable.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskConsumable_Click);
            // 
            // taskSourcePower
            // 
            this.taskSourcePower.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskSourcePower.Name = "taskSourcePower";
            this.taskSourcePower.Text = "Source of Power";
            this.taskSourcePower.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskSourcePower_Click);
            // 
            // taskTradeMark
            // 
            this.taskTradeMark.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.taskTradeMark.Name = "taskTradeMark";
            this.taskTradeMark.Text = "Trade Mark";
            this.taskTradeMark.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.taskTradeMark_Click);
            // 
            // task1
            // 
            this.task1.Image = CYLAVIK.Properties.Resources.BD10263_;
            this.task1.Name = "taskAnnxC";
            this.task1.Text = "Consumable Stores";
            // 
            // CmdExit
            // 
            this.CmdExit.Location = new System.Drawing.Point(641, 330);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(78, 23);
            this.CmdExit.TabIndex = 43;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.CmdExit_Click);
            // 
            // CmdSave
            // 
            this.CmdSave.Location = new System.Drawing.Point(557, 330);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(78, 23);
            this.CmdSave.TabIndex = 42;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            this.CmdSave.Click += new System.EventHandler(this.CmdSave_Click);
            // 
            // lblCaption
            // 
            this.lblCaption.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCaption.AutoSize = true;
            this.lblCaption.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCaption.ForeColor = System.Drawing.Color.Red;
            this.lblCaption.Location = new System.Drawing.Point(167, 18);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(0, 13);
            this.lblCaption.TabIndex = 48;
            // 
            // FrmAnnexC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(731, 376);
            this.Controls.Add(this.lblCaption);
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.CmdSave);
            this.Controls.Add(this.smartExplorerTaskPane);
            this.Controls.Add(this.GrdAnnxC);
            this.Name = "FrmAnnexC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Annexure C";
            this.Load += new System.EventHandler(this.FrmAnnexC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.GrdAnnxC)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.smartExplorerTaskPane)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.DataGridView GrdAnnxC;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.SmartExplorerTaskPane smartExplorerTaskPane;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Group groupTasks;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskDMG;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskAdditional;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskBusinessDetail;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskCG;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskPackingMater;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskFuelLubricant;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskConsumable;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskSourcePower;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task task1;
        private Xceed.SmartUI.Controls.ExplorerTaskPane.Task taskTradeMark;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdSave;
        private System.Windows.Forms.Label lblCaption;
    }
}
