using KDKWord;

namespace CYLAVIK.Forms
{
    partial class FrmUPVATLib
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.CmdDisplay = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.TxtTo = new KDKText();
            this.TxtFrom = new KDKText();
            this.LblTO = new System.Windows.Forms.Label();
            this.LblFrom = new System.Windows.Forms.Label();
            this.LblDate = new System.Windows.Forms.Label();
            this.CmbSearchYear = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.CmbSearch = new System.Windows.Forms.ComboBox();
            this.cmdSearch = new System.Windows.Forms.Button();
            this.kdkTextSearch = new KDKText();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.CmdClose = new System.Windows.Forms.Button();
            this.GrdRulesAct = new System.Windows.Forms.DataGridView();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRulesAct)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.CmdDisplay);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.CmdClose);
            this.groupBox1.Controls.Add(this.GrdRulesAct);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(897, 475);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // CmdDisplay
            // 
            this.CmdDisplay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDisplay.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDisplay.Location = new System.Drawing.Point(746, 444);
            this.CmdDisplay.Name = "CmdDisplay";
            this.CmdDisplay.Size = new System.Drawing.Size(68, 25);
            this.CmdDisplay.TabIndex = 4;
            this.CmdDisplay.Text = "D&isplay";
            this.CmdDisplay.UseVisualStyleBackColor = true;
            this.CmdDisplay.Click += new System.EventHandler(this.CmdDisplay_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.TxtTo);
            this.groupBox2.Controls.Add(this.TxtFrom);
            this.groupBox2.Controls.Add(this.LblTO);
            this.groupBox2.Controls.Add(this.LblFrom);
            this.groupBox2.Controls.Add(this.LblDate);
            this.groupBox2.Controls.Add(this.CmbSearchYear);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.CmbSearch);
            this.groupBox2.Controls.Add(this.cmdSearch);
            this.groupBox2.Controls.Add(this.kdkTextSearch);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(13, 10);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(870, 73);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Search";
            // 
            // TxtTo
            // 
            this.TxtTo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtTo.LimitMax = 99999999999999D;
            this.TxtTo.LimitMin = -99999999999999D;
            this.TxtTo.Location = new System.Drawing.Point(604, 40);
            this.TxtTo.MaxLength = 10;
            this.TxtTo.Name = "TxtTo";
            this.TxtTo.ReadOnly = false;
            this.TxtTo.Size = new System.Drawing.Size(169, 20);
            this.TxtTo.TabIndex = 12;
            this.TxtTo.TextType = enTextType.typDate;
            this.TxtTo.TextValue = "";
            // 
            // TxtFrom
            // 
            this.TxtFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.TxtFrom.LimitMax = 99999999999999D;
            this.TxtFrom.LimitMin = -99999999999999D;
            this.TxtFrom.Location = new System.Drawing.Point(384, 40);
            this.TxtFrom.MaxLength = 10;
            this.TxtFrom.Name = "TxtFrom";
            this.TxtFrom.ReadOnly = false;
            this.TxtFrom.Size = new System.Drawing.Size(164, 20);
            this.TxtFrom.TabIndex = 11;
            this.TxtFrom.TextType = enTextType.typDate;
            this.TxtFrom.TextValue = "";
            this.TxtFrom.Change += new System.EventHandler(this.TxtFrom_Change_1);
            this.TxtFrom.Leave += new System.EventHandler(this.TxtFrom_Leave);
            // 
            // LblTO
            // 
            this.LblTO.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.LblTO.AutoSize = true;
            this.LblTO.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblTO.Location = new System.Drawing.Point(569, 44);
            this.LblTO.Name = "LblTO";
            this.LblTO.Size = new System.Drawing.Size(21, 13);
            this.LblTO.TabIndex = 10;
            this.LblTO.Text = "To";
            // 
            // LblFrom
            // 
            this.LblFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblFrom.AutoSize = true;
            this.LblFrom.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblFrom.Location = new System.Drawing.Point(343, 44);
            this.LblFrom.Name = "LblFrom";
            this.LblFrom.Size = new System.Drawing.Size(36, 13);
            this.LblFrom.TabIndex = 9;
            this.LblFrom.Text = "From";
            // 
            // LblDate
            // 
            this.LblDate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.LblDate.AutoSize = true;
            this.LblDate.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LblDate.Location = new System.Drawing.Point(247, 44);
            this.LblDate.Name = "LblDate";
            this.LblDate.Size = new System.Drawing.Size(97, 13);
            this.LblDate.TabIndex = 8;
            this.LblDate.Text = "Search By Date";
            // 
            // CmbSearchYear
            // 
            this.CmbSearchYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSearchYear.FormattingEnabled = true;
            this.CmbSearchYear.Location = new System.Drawing.Point(111, 40);
            this.CmbSearchYear.Name = "CmbSearchYear";
            this.CmbSearchYear.Size = new System.Drawing.Size(131, 21);
            this.CmbSearchYear.TabIndex = 7;
            this.CmbSearchYear.SelectedIndexChanged += new System.EventHandler(this.CmbSearchYear_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(6, 44);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(96, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Search By Year";
            // 
            // CmbSearch
            // 
            this.CmbSearch.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbSearch.FormattingEnabled = true;
            this.CmbSearch.Location = new System.Drawing.Point(111, 14);
            this.CmbSearch.Name = "CmbSearch";
            this.CmbSearch.Size = new System.Drawing.Size(131, 21);
            this.CmbSearch.TabIndex = 5;
            this.CmbSearch.SelectedIndexChanged += new System.EventHandler(this.CmbSearch_SelectedIndexChanged);
            // 
            // cmdSearch
            // 
            this.cmdSearch.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cmdSearch.Location = new System.Drawing.Point(779, 39);
            this.cmdSearch.Name = "cmdSearch";
            this.cmdSearch.Size = new System.Drawing.Size(75, 23);
            this.cmdSearch.TabIndex = 4;
            this.cmdSearch.Text = "Search";
            this.cmdSearch.UseVisualStyleBackColor = true;
            this.cmdSearch.Click += new System.EventHandler(this.cmdSearch_Click);
            // 
            // kdkTextSearch
            // 
            this.kdkTextSearch.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.kdkTextSearch.LimitMax = 99999999999999D;
            this.kdkTextSearch.LimitMin = -99999999999999D;
            this.kdkTextSearch.Location = new System.Drawing.Point(384, 14);
            this.kdkTextSearch.MaxLength = 75;
            this.kdkTextSearch.Name = "kdkTextSearch";
            this.kdkTextSearch.ReadOnly = false;
            this.kdkTextSearch.Size = new System.Drawing.Size(470, 20);
            this.kdkTextSearch.TabIndex = 3;
            this.kdkTextSearch.TextType = enTextType.typText;
            this.kdkTextSearch.TextValue = "";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(248, 18);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Find Text";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Search Type";
            // 
            // CmdClose
            // 
            this.CmdClose.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdClose.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdClose.Location = new System.Drawing.Point(819, 444);
            this.CmdClose.Name = "CmdClose";
            this.CmdClose.Size = new System.Drawing.Size(64, 25);
            this.CmdClose.TabIndex = 2;
            this.CmdClose.Text = "C&lose";
            this.CmdClose.UseVisualStyleBackColor = true;
            this.CmdClose.Click += new System.EventHandler(this.CmdClose_Click);
            // 
            // GrdRulesAct
            // 
            this.GrdRulesAct.AllowUserToAddRows = false;
            this.GrdRulesAct.AllowUserToDeleteRows = false;
            this.GrdRulesAct.AllowUserToResizeRows = false;
            this.GrdRulesAct.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdRulesAct.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdRulesAct.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.GrdRulesAct.Location = new System.Drawing.Point(13, 89);
            this.GrdRulesAct.MultiSelect = false;
            this.GrdRulesAct.Name = "GrdRulesAct";
            this.GrdRulesAct.RowHeadersVisible = false;
            this.GrdRulesAct.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.GrdRulesAct.ShowCellErrors = false;
            this.GrdRulesAct.ShowRowErrors = false;
            this.GrdRulesAct.Size = new System.Drawing.Size(870, 349);
            this.GrdRulesAct.TabIndex = 1;
            this.GrdRulesAct.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRulesAct_CellContentClick);
            this.GrdRulesAct.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdRulesAct_CellDoubleClick);
            // 
            // FrmUPVATLib
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(923, 499);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmUPVATLib";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Library";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmUPVATLib_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdRulesAct)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button CmdDisplay;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button CmdClose;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button cmdSearch;
        private KDKText kdkTextSearch;
        private System.Windows.Forms.DataGridView GrdRulesAct;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CmbSearch;
        private System.Windows.Forms.ComboBox CmbSearchYear;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LblTO;
        private System.Windows.Forms.Label LblFrom;
        private System.Windows.Forms.Label LblDate;
        private KDKText TxtTo;
        private KDKText TxtFrom;
    }
}
