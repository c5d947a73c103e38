namespace CYLAVIK.Forms
{
    partial class FrmLetterHeadMaster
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
            this.GBStep1 = new System.Windows.Forms.GroupBox();
            this.OptNoLine = new System.Windows.Forms.RadioButton();
            this.OptLineBoth = new System.Windows.Forms.RadioButton();
            this.OptLineBelow = new System.Windows.Forms.RadioButton();
            this.OptLineUP = new System.Windows.Forms.RadioButton();
            this.CmbLineG = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblTemp = new System.Windows.Forms.Label();
            this.cmbCA = new System.Windows.Forms.ComboBox();
            this.CmdPrintView = new System.Windows.Forms.Button();
            this.GBStep2 = new System.Windows.Forms.GroupBox();
            this.CmdDefult = new System.Windows.Forms.Button();
            this.GPDATAINSERT = new System.Windows.Forms.GroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.Txt11 = new System.Windows.Forms.RichTextBox();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.Txt21 = new System.Windows.Forms.RichTextBox();
            this.Txt31 = new System.Windows.Forms.RichTextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.Txt12 = new System.Windows.Forms.RichTextBox();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.Txt22 = new System.Windows.Forms.RichTextBox();
            this.Txt32 = new System.Windows.Forms.RichTextBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.Txt13 = new System.Windows.Forms.RichTextBox();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.Txt23 = new System.Windows.Forms.RichTextBox();
            this.Txt33 = new System.Windows.Forms.RichTextBox();
            this.CmdDatafield = new System.Windows.Forms.Button();
            this.CmbRows = new System.Windows.Forms.ComboBox();
            this.Cmbalignment = new System.Windows.Forms.ComboBox();
            this.CmbColumns = new System.Windows.Forms.ComboBox();
            this.lblRows = new System.Windows.Forms.Label();
            this.lblAlinment = new System.Windows.Forms.Label();
            this.lblColumns = new System.Windows.Forms.Label();
            this.CmdFont = new System.Windows.Forms.Button();
            this.FontDialog1 = new System.Windows.Forms.FontDialog();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.CmdExit = new System.Windows.Forms.Button();
            this.CmdNew = new System.Windows.Forms.Button();
            this.CmdDelete = new System.Windows.Forms.Button();
            this.CmdEdit = new System.Windows.Forms.Button();
            this.GBStep1.SuspendLayout();
            this.GBStep2.SuspendLayout();
            this.GPDATAINSERT.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // GBStep1
            // 
            this.GBStep1.Controls.Add(this.OptNoLine);
            this.GBStep1.Controls.Add(this.OptLineBoth);
            this.GBStep1.Controls.Add(this.OptLineBelow);
            this.GBStep1.Controls.Add(this.OptLineUP);
            this.GBStep1.Controls.Add(this.CmbLineG);
            this.GBStep1.Controls.Add(this.label1);
            this.GBStep1.Controls.Add(this.lblTemp);
            this.GBStep1.Controls.Add(this.GBStep2);
            this.GBStep1.Controls.Add(this.cmbCA);
            this.GBStep1.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GBStep1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.GBStep1.Location = new System.Drawing.Point(35, 4);
            this.GBStep1.Name = "GBStep1";
            this.GBStep1.Size = new System.Drawing.Size(926, 520);
            this.GBStep1.TabIndex = 0;
            this.GBStep1.TabStop = false;
            this.GBStep1.Text = "Step 1";
            // 
            // OptNoLine
            // 
            this.OptNoLine.AutoSize = true;
            this.OptNoLine.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptNoLine.ForeColor = System.Drawing.Color.Black;
            this.OptNoLine.Location = new System.Drawing.Point(451, 84);
            this.OptNoLine.Name = "OptNoLine";
            this.OptNoLine.Size = new System.Drawing.Size(67, 17);
            this.OptNoLine.TabIndex = 7;
            this.OptNoLine.TabStop = true;
            this.OptNoLine.Text = "No Line";
            this.OptNoLine.UseVisualStyleBackColor = true;
            // 
            // OptLineBoth
            // 
            this.OptLineBoth.AutoSize = true;
            this.OptLineBoth.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptLineBoth.ForeColor = System.Drawing.Color.Black;
            this.OptLineBoth.Location = new System.Drawing.Point(302, 84);
            this.OptLineBoth.Name = "OptLineBoth";
            this.OptLineBoth.Size = new System.Drawing.Size(80, 17);
            this.OptLineBoth.TabIndex = 6;
            this.OptLineBoth.TabStop = true;
            this.OptLineBoth.Text = "Both Side";
            this.OptLineBoth.UseVisualStyleBackColor = true;
            // 
            // OptLineBelow
            // 
            this.OptLineBelow.AutoSize = true;
            this.OptLineBelow.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptLineBelow.ForeColor = System.Drawing.Color.Black;
            this.OptLineBelow.Location = new System.Drawing.Point(165, 84);
            this.OptLineBelow.Name = "OptLineBelow";
            this.OptLineBelow.Size = new System.Drawing.Size(86, 17);
            this.OptLineBelow.TabIndex = 5;
            this.OptLineBelow.TabStop = true;
            this.OptLineBelow.Text = "Line Below";
            this.OptLineBelow.UseVisualStyleBackColor = true;
            // 
            // OptLineUP
            // 
            this.OptLineUP.AutoSize = true;
            this.OptLineUP.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.OptLineUP.ForeColor = System.Drawing.Color.Black;
            this.OptLineUP.Location = new System.Drawing.Point(39, 84);
            this.OptLineUP.Name = "OptLineUP";
            this.OptLineUP.Size = new System.Drawing.Size(67, 17);
            this.OptLineUP.TabIndex = 4;
            this.OptLineUP.TabStop = true;
            this.OptLineUP.Text = "Line UP";
            this.OptLineUP.UseVisualStyleBackColor = true;
            // 
            // CmbLineG
            // 
            this.CmbLineG.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbLineG.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbLineG.FormattingEnabled = true;
            this.CmbLineG.Location = new System.Drawing.Point(690, 28);
            this.CmbLineG.Name = "CmbLineG";
            this.CmbLineG.Size = new System.Drawing.Size(167, 21);
            this.CmbLineG.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(540, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 2;
            this.label1.Text = "Line Gap";
            // 
            // lblTemp
            // 
            this.lblTemp.AutoSize = true;
            this.lblTemp.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTemp.ForeColor = System.Drawing.Color.Black;
            this.lblTemp.Location = new System.Drawing.Point(35, 32);
            this.lblTemp.Name = "lblTemp";
            this.lblTemp.Size = new System.Drawing.Size(97, 13);
            this.lblTemp.TabIndex = 0;
            this.lblTemp.Text = "Template Name";
            // 
            // cmbCA
            // 
            this.cmbCA.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbCA.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbCA.FormattingEnabled = true;
            this.cmbCA.Location = new System.Drawing.Point(172, 28);
            this.cmbCA.Name = "cmbCA";
            this.cmbCA.Size = new System.Drawing.Size(339, 21);
            this.cmbCA.TabIndex = 1;
            this.cmbCA.SelectedValueChanged += new System.EventHandler(this.cmbCA_SelectedValueChanged);
            // 
            // CmdPrintView
            // 
            this.CmdPrintView.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdPrintView.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdPrintView.ForeColor = System.Drawing.Color.Black;
            this.CmdPrintView.Location = new System.Drawing.Point(500, 539);
            this.CmdPrintView.Name = "CmdPrintView";
            this.CmdPrintView.Size = new System.Drawing.Size(96, 23);
            this.CmdPrintView.TabIndex = 14;
            this.CmdPrintView.Text = "&Print Preview";
            this.CmdPrintView.UseVisualStyleBackColor = true;
            this.CmdPrintView.Click += new System.EventHandler(this.CmdPrintView_Click);
            // 
            // GBStep2
            // 
            this.GBStep2.Controls.Add(this.CmdDefult);
            this.GBStep2.Controls.Add(this.GPDATAINSERT);
            this.GBStep2.Controls.Add(this.CmdDatafield);
            this.GBStep2.Controls.Add(this.CmbRows);
            this.GBStep2.Controls.Add(this.Cmbalignment);
            this.GBStep2.Controls.Add(this.CmbColumns);
            this.GBStep2.Controls.Add(this.lblRows);
            this.GBStep2.Controls.Add(this.lblAlinment);
            this.GBStep2.Controls.Add(this.lblColumns);
            this.GBStep2.Controls.Add(this.CmdFont);
            this.GBStep2.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.GBStep2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.GBStep2.Location = new System.Drawing.Point(8, 144);
            this.GBStep2.Name = "GBStep2";
            this.GBStep2.Size = new System.Drawing.Size(872, 351);
            this.GBStep2.TabIndex = 1;
            this.GBStep2.TabStop = false;
            this.GBStep2.Text = "Step 2";
            // 
            // CmdDefult
            // 
            this.CmdDefult.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDefult.ForeColor = System.Drawing.Color.Black;
            this.CmdDefult.Location = new System.Drawing.Point(38, 325);
            this.CmdDefult.Name = "CmdDefult";
            this.CmdDefult.Size = new System.Drawing.Size(67, 23);
            this.CmdDefult.TabIndex = 16;
            this.CmdDefult.Text = "Default";
            this.CmdDefult.UseVisualStyleBackColor = true;
            this.CmdDefult.Click += new System.EventHandler(this.CmdDefult_Click);
            // 
            // GPDATAINSERT
            // 
            this.GPDATAINSERT.Controls.Add(this.splitContainer1);
            this.GPDATAINSERT.Location = new System.Drawing.Point(35, 84);
            this.GPDATAINSERT.Name = "GPDATAINSERT";
            this.GPDATAINSERT.Size = new System.Drawing.Size(819, 238);
            this.GPDATAINSERT.TabIndex = 15;
            this.GPDATAINSERT.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(6, 21);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer3);
            this.splitContainer1.Panel1MinSize = 0;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2MinSize = 0;
            this.splitContainer1.Size = new System.Drawing.Size(807, 216);
            this.splitContainer1.SplitterDistance = 284;
            this.splitContainer1.TabIndex = 6;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.Txt11);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer3.Size = new System.Drawing.Size(284, 217);
            this.splitContainer3.SplitterDistance = 75;
            this.splitContainer3.TabIndex = 0;
            // 
            // Txt11
            // 
            this.Txt11.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt11.Location = new System.Drawing.Point(0, 0);
            this.Txt11.Name = "Txt11";
            this.Txt11.Size = new System.Drawing.Size(284, 76);
            this.Txt11.TabIndex = 1;
            this.Txt11.Text = "";
            this.Txt11.Enter += new System.EventHandler(this.Txt11_Enter);
            // 
            // splitContainer6
            // 
            this.splitContainer6.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.Txt21);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.Txt31);
            this.splitContainer6.Size = new System.Drawing.Size(282, 142);
            this.splitContainer6.SplitterDistance = 66;
            this.splitContainer6.TabIndex = 0;
            // 
            // Txt21
            // 
            this.Txt21.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt21.Location = new System.Drawing.Point(0, 0);
            this.Txt21.Name = "Txt21";
            this.Txt21.Size = new System.Drawing.Size(284, 65);
            this.Txt21.TabIndex = 0;
            this.Txt21.Text = "";
            this.Txt21.Enter += new System.EventHandler(this.Txt21_Enter);
            // 
            // Txt31
            // 
            this.Txt31.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt31.Location = new System.Drawing.Point(0, 0);
            this.Txt31.Name = "Txt31";
            this.Txt31.Size = new System.Drawing.Size(284, 63);
            this.Txt31.TabIndex = 0;
            this.Txt31.Text = "";
            this.Txt31.Enter += new System.EventHandler(this.Txt31_Enter);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer2.Panel1MinSize = 0;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer2.Panel2MinSize = 0;
            this.splitContainer2.Size = new System.Drawing.Size(519, 216);
            this.splitContainer2.SplitterDistance = 262;
            this.splitContainer2.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.Txt12);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer4.Size = new System.Drawing.Size(262, 216);
            this.splitContainer4.SplitterDistance = 75;
            this.splitContainer4.TabIndex = 0;
            // 
            // Txt12
            // 
            this.Txt12.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt12.Location = new System.Drawing.Point(0, 0);
            this.Txt12.Name = "Txt12";
            this.Txt12.Size = new System.Drawing.Size(263, 75);
            this.Txt12.TabIndex = 0;
            this.Txt12.Text = "";
            this.Txt12.Enter += new System.EventHandler(this.Txt12_Enter);
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.Txt22);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.Txt32);
            this.splitContainer7.Size = new System.Drawing.Size(262, 137);
            this.splitContainer7.SplitterDistance = 65;
            this.splitContainer7.TabIndex = 0;
            // 
            // Txt22
            // 
            this.Txt22.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt22.Location = new System.Drawing.Point(0, 0);
            this.Txt22.Name = "Txt22";
            this.Txt22.Size = new System.Drawing.Size(263, 66);
            this.Txt22.TabIndex = 0;
            this.Txt22.Text = "";
            this.Txt22.Enter += new System.EventHandler(this.Txt22_Enter);
            // 
            // Txt32
            // 
            this.Txt32.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.Txt32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt32.Location = new System.Drawing.Point(0, 0);
            this.Txt32.Name = "Txt32";
            this.Txt32.Size = new System.Drawing.Size(263, 63);
            this.Txt32.TabIndex = 0;
            this.Txt32.Text = "";
            this.Txt32.Enter += new System.EventHandler(this.Txt32_Enter);
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.Txt13);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer5.Size = new System.Drawing.Size(253, 216);
            this.splitContainer5.SplitterDistance = 75;
            this.splitContainer5.TabIndex = 0;
            // 
            // Txt13
            // 
            this.Txt13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt13.Location = new System.Drawing.Point(0, 0);
            this.Txt13.Name = "Txt13";
            this.Txt13.Size = new System.Drawing.Size(253, 75);
            this.Txt13.TabIndex = 0;
            this.Txt13.Text = "";
            this.Txt13.Enter += new System.EventHandler(this.Txt13_Enter);
            // 
            // splitContainer8
            // 
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            this.splitContainer8.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.Txt23);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.Txt33);
            this.splitContainer8.Size = new System.Drawing.Size(253, 137);
            this.splitContainer8.SplitterDistance = 66;
            this.splitContainer8.TabIndex = 0;
            // 
            // Txt23
            // 
            this.Txt23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt23.Location = new System.Drawing.Point(0, 0);
            this.Txt23.Name = "Txt23";
            this.Txt23.Size = new System.Drawing.Size(253, 66);
            this.Txt23.TabIndex = 0;
            this.Txt23.Text = "";
            this.Txt23.Enter += new System.EventHandler(this.Txt23_Enter);
            // 
            // Txt33
            // 
            this.Txt33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Txt33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Txt33.Location = new System.Drawing.Point(0, 0);
            this.Txt33.Name = "Txt33";
            this.Txt33.Size = new System.Drawing.Size(253, 67);
            this.Txt33.TabIndex = 0;
            this.Txt33.Text = "";
            this.Txt33.Enter += new System.EventHandler(this.Txt33_Enter);
            // 
            // CmdDatafield
            // 
            this.CmdDatafield.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDatafield.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdDatafield.ForeColor = System.Drawing.Color.Black;
            this.CmdDatafield.Location = new System.Drawing.Point(682, 323);
            this.CmdDatafield.Name = "CmdDatafield";
            this.CmdDatafield.Size = new System.Drawing.Size(121, 23);
            this.CmdDatafield.TabIndex = 13;
            this.CmdDatafield.Text = "&Insert Data Field";
            this.CmdDatafield.UseVisualStyleBackColor = true;
            this.CmdDatafield.Click += new System.EventHandler(this.CmdDatafield_Click);
            // 
            // CmbRows
            // 
            this.CmbRows.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbRows.Enabled = false;
            this.CmbRows.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbRows.FormattingEnabled = true;
            this.CmbRows.Location = new System.Drawing.Point(445, 24);
            this.CmbRows.Name = "CmbRows";
            this.CmbRows.Size = new System.Drawing.Size(152, 21);
            this.CmbRows.TabIndex = 3;
            // 
            // Cmbalignment
            // 
            this.Cmbalignment.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Cmbalignment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Cmbalignment.FormattingEnabled = true;
            this.Cmbalignment.Location = new System.Drawing.Point(690, 26);
            this.Cmbalignment.Name = "Cmbalignment";
            this.Cmbalignment.Size = new System.Drawing.Size(166, 21);
            this.Cmbalignment.TabIndex = 5;
            this.Cmbalignment.SelectedIndexChanged += new System.EventHandler(this.Cmbalignment_SelectedIndexChanged);
            // 
            // CmbColumns
            // 
            this.CmbColumns.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbColumns.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmbColumns.FormattingEnabled = true;
            this.CmbColumns.Location = new System.Drawing.Point(171, 23);
            this.CmbColumns.Name = "CmbColumns";
            this.CmbColumns.Size = new System.Drawing.Size(158, 21);
            this.CmbColumns.TabIndex = 1;
            this.CmbColumns.SelectedIndexChanged += new System.EventHandler(this.CmbColumns_SelectedIndexChanged);
            // 
            // lblRows
            // 
            this.lblRows.AutoSize = true;
            this.lblRows.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRows.ForeColor = System.Drawing.Color.Black;
            this.lblRows.Location = new System.Drawing.Point(339, 28);
            this.lblRows.Name = "lblRows";
            this.lblRows.Size = new System.Drawing.Size(101, 13);
            this.lblRows.TabIndex = 2;
            this.lblRows.Text = "Number of Rows";
            // 
            // lblAlinment
            // 
            this.lblAlinment.AutoSize = true;
            this.lblAlinment.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAlinment.ForeColor = System.Drawing.Color.Black;
            this.lblAlinment.Location = new System.Drawing.Point(610, 28);
            this.lblAlinment.Name = "lblAlinment";
            this.lblAlinment.Size = new System.Drawing.Size(64, 13);
            this.lblAlinment.TabIndex = 4;
            this.lblAlinment.Text = "Alignment";
            // 
            // lblColumns
            // 
            this.lblColumns.AutoSize = true;
            this.lblColumns.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColumns.ForeColor = System.Drawing.Color.Black;
            this.lblColumns.Location = new System.Drawing.Point(39, 29);
            this.lblColumns.Name = "lblColumns";
            this.lblColumns.Size = new System.Drawing.Size(121, 13);
            this.lblColumns.TabIndex = 0;
            this.lblColumns.Text = "Number of Columns";
            // 
            // CmdFont
            // 
            this.CmdFont.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CmdFont.ForeColor = System.Drawing.Color.Black;
            this.CmdFont.Location = new System.Drawing.Point(799, 59);
            this.CmdFont.Name = "CmdFont";
            this.CmdFont.Size = new System.Drawing.Size(57, 23);
            this.CmdFont.TabIndex = 12;
            this.CmdFont.Text = "&Font";
            this.CmdFont.UseVisualStyleBackColor = true;
            this.CmdFont.Click += new System.EventHandler(this.CmdFont_Click);
            // 
            // FontDialog1
            // 
            this.FontDialog1.ShowApply = true;
            this.FontDialog1.ShowColor = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.toolStripMenuItem5,
            this.toolStripSeparator1,
            this.toolStripMenuItem6,
            this.toolStripMenuItem7,
            this.toolStripMenuItem8,
            this.toolStripMenuItem9,
            this.toolStripSeparator2,
            this.toolStripMenuItem10,
            this.toolStripMenuItem11,
            this.toolStripSeparator3,
            this.toolStripMenuItem12,
            this.toolStripMenuItem13});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 308);
            this.contextMenuStrip1.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.contextMenuStrip1_ItemClicked);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem1.Text = "Client Name";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem2.Text = "Client Status";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem3.Text = "Client TINNO";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem4.Text = "Client PANNO";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem5.Text = "City";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(160, 6);
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem6.Text = "Client Email";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem7.Text = "Client STD Code";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem8.Text = "Client Phone";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem9.Text = "Client Mobile";
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(160, 6);
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem10.Text = "Director Name";
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem11.Text = "CA LOGO";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(160, 6);
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem12.Text = "Client Address 1";
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(163, 22);
            this.toolStripMenuItem13.Text = "Client Address 2";
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.CmdExit.Location = new System.Drawing.Point(822, 539);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(58, 23);
            this.CmdExit.TabIndex = 10;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            this.CmdExit.Click += new System.EventHandler(this.button1_Click);
            // 
            // CmdNew
            // 
            this.CmdNew.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdNew.Location = new System.Drawing.Point(602, 539);
            this.CmdNew.Name = "CmdNew";
            this.CmdNew.Size = new System.Drawing.Size(65, 23);
            this.CmdNew.TabIndex = 7;
            this.CmdNew.Text = "&New";
            this.CmdNew.UseVisualStyleBackColor = true;
            this.CmdNew.Click += new System.EventHandler(this.CmdNew_Click);
            // 
            // CmdDelete
            // 
            this.CmdDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdDelete.Location = new System.Drawing.Point(751, 539);
            this.CmdDelete.Name = "CmdDelete";
            this.CmdDelete.Size = new System.Drawing.Size(60, 23);
            this.CmdDelete.TabIndex = 9;
            this.CmdDelete.Text = "&Delete";
            this.CmdDelete.UseVisualStyleBackColor = true;
            this.CmdDelete.Click += new System.EventHandler(this.button2_Click);
            // 
            // CmdEdit
            // 
            this.CmdEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdEdit.Location = new System.Drawing.Point(676, 539);
            this.CmdEdit.Name = "CmdEdit";
            this.CmdEdit.Size = new System.Drawing.Size(66, 23);
            this.CmdEdit.TabIndex = 8;
            this.CmdEdit.Text = "&Edit";
            this.CmdEdit.UseVisualStyleBackColor = true;
            this.CmdEdit.Click += new System.EventHandler(this.CmdEdit_Click);
            // 
            // FrmLetterHeadMaster
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(926, 565);
            this.ControlBox = false;
            this.Controls.Add(this.CmdExit);
            this.Controls.Add(this.CmdNew);
            this.Controls.Add(this.CmdPrintView);
            this.Controls.Add(this.CmdDelete);
            this.Controls.Add(this.CmdEdit);
            this.Controls.Add(this.GBStep1);
            this.Name = "FrmLetterHeadMaster";
            this.Text = "LetterHeadMaster";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmLetterHeadMaster_Load);
            this.GBStep1.ResumeLayout(false);
            this.GBStep1.PerformLayout();
            this.GBStep2.ResumeLayout(false);
            this.GBStep2.PerformLayout();
            this.GPDATAINSERT.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            this.splitContainer8.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox GBStep1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblTemp;
        private System.Windows.Forms.ComboBox cmbCA;
        private System.Windows.Forms.ComboBox CmbLineG;
        private System.Windows.Forms.RadioButton OptNoLine;
        private System.Windows.Forms.RadioButton OptLineBoth;
        private System.Windows.Forms.RadioButton OptLineBelow;
        private System.Windows.Forms.RadioButton OptLineUP;
        private System.Windows.Forms.GroupBox GBStep2;
        private System.Windows.Forms.Button CmdFont;
        private System.Windows.Forms.FontDialog FontDialog1;
        private System.Windows.Forms.Button CmdPrintView;
        private System.Windows.Forms.Label lblColumns;
        private System.Windows.Forms.ComboBox CmbRows;
        private System.Windows.Forms.ComboBox CmbColumns;
        private System.Windows.Forms.Label lblRows;
        private System.Windows.Forms.ComboBox Cmbalignment;
        private System.Windows.Forms.Label lblAlinment;
        private System.Windows.Forms.Button CmdDatafield;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.RichTextBox Txt21;
        private System.Windows.Forms.RichTextBox Txt31;
        private System.Windows.Forms.RichTextBox Txt12;
        private System.Windows.Forms.RichTextBox Txt22;
        private System.Windows.Forms.RichTextBox Txt32;
        private System.Windows.Forms.RichTextBox Txt13;
        private System.Windows.Forms.RichTextBox Txt23;
        private System.Windows.Forms.RichTextBox Txt33;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.Button CmdNew;
        private System.Windows.Forms.Button CmdDelete;
        private System.Windows.Forms.Button CmdEdit;
        private System.Windows.Forms.GroupBox GPDATAINSERT;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.Button CmdDefult;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.RichTextBox Txt11;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
    }
}
