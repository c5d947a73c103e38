/*
 * Lays out the commodity mapping form, which opens maximized with no control box. An outer group
 * box holds an inner group with the mapping grid, Update and an Exit button, plus Save, Import and
 * a second Exit button. Load, the grid's value-change and end-edit events, Update and button2 are
 * handled in the other part of the class.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Drawing;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using TXTextControl;

namespace CYLAVIK.Forms
{
    partial class FrmCommdityMapping
    {
       /// <summary>
       /// CmdExit and button2 both read "E&amp;xit", but they are separate controls in different
       /// group boxes.
       /// </summary>
       private System.Windows.Forms.Button CmdExit;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.Button CmdImport;
        private System.Windows.Forms.Button CmdSave;
        /// <summary>
        /// Child of groupBox1; holds the grid, CmdUpdate and button2.
        /// </summary>
        private System.Windows.Forms.GroupBox GrpMapcCommodity;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button CmdUpdate;
        private System.Windows.Forms.DataGridView GrdMapCommodity;
     
        /// <summary>
        /// Disposes the container built for designer components; the grid and buttons are released
        /// through the form's own control tree by base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only button2, CmdUpdate and the grid get click or edit handlers here; CmdExit, CmdSave
        /// and CmdImport do nothing when pressed.
        /// </summary>
        private void InitializeComponent()
        {
            this.CmdExit = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GrpMapcCommodity = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.CmdUpdate = new System.Windows.Forms.Button();
            this.GrdMapCommodity = new System.Windows.Forms.DataGridView();
            this.lblSearch = new System.Windows.Forms.Label();
            this.CmdImport = new System.Windows.Forms.Button();
            this.CmdSave = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.GrpMapcCommodity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.GrdMapCommodity)).BeginInit();
            this.SuspendLayout();
            // 
            // CmdExit
            // 
            this.CmdExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdExit.Location = new System.Drawing.Point(841, 670);
            this.CmdExit.Name = "CmdExit";
            this.CmdExit.Size = new System.Drawing.Size(81, 24);
            this.CmdExit.TabIndex = 3;
            this.CmdExit.Text = "E&xit";
            this.CmdExit.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.GrpMapcCommodity);
            this.groupBox1.Controls.Add(this.lblSearch);
            this.groupBox1.Controls.Add(this.CmdImport);
            this.groupBox1.Controls.Add(this.CmdExit);
            this.groupBox1.Controls.Add(this.CmdSave);
            this.groupBox1.Location = new System.Drawing.Point(-74, -98);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(939, 713);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Details of Commodity";
            // 
            // GrpMapcCommodity
            // 
            this.GrpMapcCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrpMapcCommodity.Controls.Add(this.button2);
            this.GrpMapcCommodity.Controls.Add(this.CmdUpdate);
            this.GrpMapcCommodity.Controls.Add(this.GrdMapCommodity);
            this.GrpMapcCommodity.Location = new System.Drawing.Point(78, 105);
            this.GrpMapcCommodity.Name = "GrpMapcCommodity";
            this.GrpMapcCommodity.Size = new System.Drawing.Size(776, 488);
            this.GrpMapcCommodity.TabIndex = 6;
            this.GrpMapcCommodity.TabStop = false;
            this.GrpMapcCommodity.Text = "Commodity Mapping";
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(699, 458);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(60, 24);
            this.button2.TabIndex = 3;
            this.button2.Text = "E&xit";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // CmdUpdate
            // 
            this.CmdUpdate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdUpdate.Enabled = false;
            this.CmdUpdate.Location = new System.Drawing.Point(633, 458);
            this.CmdUpdate.Name = "CmdUpdate";
            this.CmdUpdate.Size = new System.Drawing.Size(60, 24);
            this.CmdUpdate.TabIndex = 1;
            this.CmdUpdate.Text = "&Update";
            this.CmdUpdate.UseVisualStyleBackColor = true;
            this.CmdUpdate.Click += new System.EventHandler(this.CmdUpdate_Click);
            // 
            // GrdMapCommodity
            // 
            this.GrdMapCommodity.AllowUserToResizeRows = false;
            this.GrdMapCommodity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GrdMapCommodity.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GrdMapCommodity.Location = new System.Drawing.Point(15, 19);
            this.GrdMapCommodity.Name = "GrdMapCommodity";
            this.GrdMapCommodity.Size = new System.Drawing.Size(744, 433);
            this.GrdMapCommodity.TabIndex = 0;
            this.GrdMapCommodity.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdMapCommodity_CellValueChanged);
            this.GrdMapCommodity.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.GrdMapCommodity_CellEndEdit);
            // 
            // lblSearch
            // 
            this.lblSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSearch.AutoSize = true;
            this.lblSearch.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSearch.ForeColor = System.Drawing.Color.Red;
            this.lblSearch.Location = new System.Drawing.Point(205, 678);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(239, 13);
            this.lblSearch.TabIndex = 5;
            this.lblSearch.Text = "Press F5 Key for Commodity search";
            this.lblSearch.Visible = false;
            // 
            // CmdImport
            // 
            this.CmdImport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.CmdImport.Location = new System.Drawing.Point(15, 672);
            this.CmdImport.Name = "CmdImport";
            this.CmdImport.Size = new System.Drawing.Size(165, 24);
            this.CmdImport.TabIndex = 4;
            this.CmdImport.Text = "Import From Last Period";
            this.CmdImport.UseVisualStyleBackColor = true;
            // 
            // CmdSave
            // 
            this.CmdSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdSave.Location = new System.Drawing.Point(754, 670);
            this.CmdSave.Name = "CmdSave";
            this.CmdSave.Size = new System.Drawing.Size(81, 24);
            this.CmdSave.TabIndex = 1;
            this.CmdSave.Text = "&Save";
            this.CmdSave.UseVisualStyleBackColor = true;
            // 
            // FrmCommdityMapping
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(792, 516);
            this.ControlBox = false;
            this.Controls.Add(this.groupBox1);
            this.Name = "FrmCommdityMapping";
            this.Text = "Commodity Mapping";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;

            this.Load += new System.EventHandler(this.FrmCommdityMapping_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.GrpMapcCommodity.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.GrdMapCommodity)).EndInit();

            this.ResumeLayout(false);
        }
    }
}
