using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using KTDirectory = System.IO.Directory;
using KTFile = System.IO.File;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace CYLAVIK.Forms
{
public partial class FrmClientInformation : Form
	{
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.

		private void InitializeComponentPart3()
		{
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.75441f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.84317f));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.04236f));
			this.tableLayoutPanel2.Controls.Add(this.ddlLocation, 3, 5);
			this.tableLayoutPanel2.Controls.Add(this.lblLocation, 2, 5);
			this.tableLayoutPanel2.Controls.Add(this.ddlAppOfc, 1, 5);
			this.tableLayoutPanel2.Controls.Add(this.label85, 0, 5);
			this.tableLayoutPanel2.Controls.Add(this.label84, 2, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtTehsil, 3, 2);
			this.tableLayoutPanel2.Controls.Add(this.txtPostOffice, 1, 3);
			this.tableLayoutPanel2.Controls.Add(this.label83, 0, 3);
			this.tableLayoutPanel2.Controls.Add(this.label8, 0, 0);
			this.tableLayoutPanel2.Controls.Add(this.CmbState, 3, 4);
			this.tableLayoutPanel2.Controls.Add(this.TxtBuildName, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.TxteMail, 3, 7);
			this.tableLayoutPanel2.Controls.Add(this.label15, 2, 6);
			this.tableLayoutPanel2.Controls.Add(this.label19, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.label14, 2, 7);
			this.tableLayoutPanel2.Controls.Add(this.TxtBuildNo, 3, 0);
			this.tableLayoutPanel2.Controls.Add(this.label9, 0, 1);
			this.tableLayoutPanel2.Controls.Add(this.TxtStreet, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.TxtFaxNo, 1, 7);
			this.tableLayoutPanel2.Controls.Add(this.label16, 2, 4);
			this.tableLayoutPanel2.Controls.Add(this.label13, 0, 7);
			this.tableLayoutPanel2.Controls.Add(this.TxtMobileNo, 1, 6);
			this.tableLayoutPanel2.Controls.Add(this.label12, 0, 6);
			this.tableLayoutPanel2.Controls.Add(this.TxtDistrict, 1, 4);
			this.tableLayoutPanel2.Controls.Add(this.label11, 0, 4);
			this.tableLayoutPanel2.Controls.Add(this.TxtCity, 1, 2);
			this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 3, 6);
			this.tableLayoutPanel2.Controls.Add(this.label10, 0, 2);
			this.tableLayoutPanel2.Controls.Add(this.TxtPin, 3, 3);
			this.tableLayoutPanel2.Controls.Add(this.label17, 2, 3);
			this.tableLayoutPanel2.Controls.Add(this.label18, 2, 1);
			this.tableLayoutPanel2.Controls.Add(this.TxtArea, 3, 1);
			this.tableLayoutPanel2.Location = new System.Drawing.Point(7, 17);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 8;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.52377f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49038f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49038f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.48733f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.49038f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 12.48797f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 13.15125f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 11.87855f));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(628, 175);
			this.tableLayoutPanel2.TabIndex = 8;
			// 
			// ddlLocation
			// 
			this.ddlLocation.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ddlLocation.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ddlLocation.FormattingEnabled = true;
			this.ddlLocation.Location = new System.Drawing.Point(428, 108);
			this.ddlLocation.Name = "ddlLocation";
			this.ddlLocation.Size = new System.Drawing.Size(197, 21);
			this.ddlLocation.TabIndex = 37;
			// 
			// lblLocation
			// 
			this.lblLocation.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.lblLocation.AutoSize = true;
			this.lblLocation.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.lblLocation.Location = new System.Drawing.Point(329, 109);
			this.lblLocation.Name = "lblLocation";
			this.lblLocation.Size = new System.Drawing.Size(93, 13);
			this.lblLocation.TabIndex = 40;
			this.lblLocation.Text = "Location *";
			// 
			// ddlAppOfc
			// 
			this.ddlAppOfc.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.ddlAppOfc.DropDownStyle = ComboBoxStyle.DropDownList;
			this.ddlAppOfc.FormattingEnabled = true;
			this.ddlAppOfc.Location = new System.Drawing.Point(124, 108);
			this.ddlAppOfc.Name = "ddlAppOfc";
			this.ddlAppOfc.Size = new System.Drawing.Size(199, 21);
			this.ddlAppOfc.TabIndex = 36;
			this.ddlAppOfc.SelectedIndexChanged += new EventHandler(this.ddlAppOfc_SelectedIndexChanged);
			// 
			// label85
			// 
			this.label85.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label85.AutoSize = true;
			this.label85.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label85.Location = new System.Drawing.Point(3, 109);
			this.label85.Name = "label85";
			this.label85.Size = new System.Drawing.Size(115, 13);
			this.label85.TabIndex = 39;
			this.label85.Text = "Applied Office*";
			// 
			// label84
			// 
			this.label84.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label84.AutoSize = true;
			this.label84.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label84.Location = new System.Drawing.Point(329, 46);
			this.label84.Name = "label84";
			this.label84.Size = new System.Drawing.Size(93, 13);
			this.label84.TabIndex = 47;
			this.label84.Text = "Tehsil";
			// 
			// txtTehsil
			// 
			this.txtTehsil.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtTehsil.LimitMax = 99999999999999.0;
			this.txtTehsil.LimitMin = -99999999999999.0;
			this.txtTehsil.Location = new System.Drawing.Point(428, 45);
			this.txtTehsil.MaxLength = 75;
			this.txtTehsil.Name = "txtTehsil";
			this.txtTehsil.ReadOnly = false;
			this.txtTehsil.Size = new System.Drawing.Size(197, 15);
			this.txtTehsil.TabIndex = 36;
			this.txtTehsil.TextType = enTextType.typText;
			this.txtTehsil.TextValue = "";
			// 
			// txtPostOffice
			// 
			this.txtPostOffice.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtPostOffice.LimitMax = 99999999999999.0;
			this.txtPostOffice.LimitMin = -99999999999999.0;
			this.txtPostOffice.Location = new System.Drawing.Point(124, 66);
			this.txtPostOffice.MaxLength = 75;
			this.txtPostOffice.Name = "txtPostOffice";
			this.txtPostOffice.ReadOnly = false;
			this.txtPostOffice.Size = new System.Drawing.Size(199, 15);
			this.txtPostOffice.TabIndex = 36;
			this.txtPostOffice.TextType = enTextType.typText;
			this.txtPostOffice.TextValue = "";
			// 
			// label83
			// 
			this.label83.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label83.AutoSize = true;
			this.label83.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label83.Location = new System.Drawing.Point(3, 67);
			this.label83.Name = "label83";
			this.label83.Size = new System.Drawing.Size(115, 13);
			this.label83.TabIndex = 37;
			this.label83.Text = "Post Office";
			// 
			// label8
			// 
			this.label8.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label8.Location = new System.Drawing.Point(3, 4);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(115, 13);
			this.label8.TabIndex = 32;
			this.label8.Text = "Name of Building";
			// 
			// CmbState
			// 
			this.CmbState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.CmbState.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CmbState.FormattingEnabled = true;
			this.CmbState.Location = new System.Drawing.Point(428, 87);
			this.CmbState.Name = "CmbState";
			this.CmbState.Size = new System.Drawing.Size(197, 21);
			this.CmbState.TabIndex = 15;
			this.CmbState.Leave += new EventHandler(this.SameAddress);
			// 
			// TxtBuildName
			// 
			this.TxtBuildName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtBuildName.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.TxtBuildName.LimitMax = 99999999999999.0;
			this.TxtBuildName.LimitMin = -99999999999999.0;
			this.TxtBuildName.Location = new System.Drawing.Point(124, 3);
			this.TxtBuildName.MaxLength = 75;
			this.TxtBuildName.Name = "TxtBuildName";
			this.TxtBuildName.ReadOnly = false;
			this.TxtBuildName.Size = new System.Drawing.Size(199, 15);
			this.TxtBuildName.TabIndex = 8;
			this.TxtBuildName.TextType = enTextType.typText;
			this.TxtBuildName.TextValue = "";
			this.TxtBuildName.Leave += new EventHandler(this.SameAddress);
			// 
			// TxteMail
			// 
			this.TxteMail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxteMail.LimitMax = 99999999999999.0;
			this.TxteMail.LimitMin = -99999999999999.0;
			this.TxteMail.Location = new System.Drawing.Point(428, 152);
			this.TxteMail.MaxLength = 75;
			this.TxteMail.Name = "TxteMail";
			this.TxteMail.ReadOnly = false;
			this.TxteMail.Size = new System.Drawing.Size(197, 20);
			this.TxteMail.TabIndex = 20;
			this.TxteMail.TextType = enTextType.typText;
			this.TxteMail.TextValue = "";
			this.TxteMail.Leave += new EventHandler(this.SameAddress);
			// 
			// label15
			// 
			this.label15.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label15.AutoSize = true;
			this.label15.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label15.Location = new System.Drawing.Point(329, 131);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(93, 13);
			this.label15.TabIndex = 51;
			this.label15.Text = "STD Code";
			// 
			// label19
			// 
			this.label19.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label19.AutoSize = true;
			this.label19.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label19.Location = new System.Drawing.Point(329, 4);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(93, 13);
			this.label19.TabIndex = 44;
			this.label19.Text = "Building No.";
			// 
			// label14
			// 
			this.label14.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label14.AutoSize = true;
			this.label14.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label14.Location = new System.Drawing.Point(329, 155);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(93, 13);
			this.label14.TabIndex = 53;
			this.label14.Text = "E-mail *";
			// 
			// TxtBuildNo
			// 
			this.TxtBuildNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtBuildNo.LimitMax = 99999999999999.0;
			this.TxtBuildNo.LimitMin = -99999999999999.0;
			this.TxtBuildNo.Location = new System.Drawing.Point(428, 3);
			this.TxtBuildNo.MaxLength = 25;
			this.TxtBuildNo.Name = "TxtBuildNo";
			this.TxtBuildNo.ReadOnly = false;
			this.TxtBuildNo.Size = new System.Drawing.Size(197, 15);
			this.TxtBuildNo.TabIndex = 9;
			this.TxtBuildNo.TextType = enTextType.typText;
			this.TxtBuildNo.TextValue = "";
			this.TxtBuildNo.Leave += new EventHandler(this.SameAddress);
			// 
			// label9
			// 
			this.label9.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label9.Location = new System.Drawing.Point(3, 25);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(115, 13);
			this.label9.TabIndex = 34;
			this.label9.Text = "Street";
			// 
			// TxtStreet
			// 
			this.TxtStreet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtStreet.LimitMax = 99999999999999.0;
			this.TxtStreet.LimitMin = -99999999999999.0;
			this.TxtStreet.Location = new System.Drawing.Point(124, 24);
			this.TxtStreet.MaxLength = 75;
			this.TxtStreet.Name = "TxtStreet";
			this.TxtStreet.ReadOnly = false;
			this.TxtStreet.Size = new System.Drawing.Size(199, 15);
			this.TxtStreet.TabIndex = 10;
			this.TxtStreet.TextType = enTextType.typText;
			this.TxtStreet.TextValue = "";
			this.TxtStreet.Leave += new EventHandler(this.SameAddress);
			// 
			// TxtFaxNo
			// 
			this.TxtFaxNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtFaxNo.LimitMax = 99999999999999.0;
			this.TxtFaxNo.LimitMin = -99999999999999.0;
			this.TxtFaxNo.Location = new System.Drawing.Point(124, 152);
			this.TxtFaxNo.MaxLength = 11;
			this.TxtFaxNo.Name = "TxtFaxNo";
			this.TxtFaxNo.ReadOnly = false;
			this.TxtFaxNo.Size = new System.Drawing.Size(199, 20);
			this.TxtFaxNo.TabIndex = 19;
			this.TxtFaxNo.TextType = enTextType.typIntString;
			this.TxtFaxNo.TextValue = "";
			this.TxtFaxNo.Leave += new EventHandler(this.SameAddress);
			// 
			// label16
			// 
			this.label16.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label16.AutoSize = true;
			this.label16.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label16.Location = new System.Drawing.Point(329, 88);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(93, 13);
			this.label16.TabIndex = 50;
			this.label16.Text = "State";
			// 
			// label13
			// 
			this.label13.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label13.AutoSize = true;
			this.label13.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label13.Location = new System.Drawing.Point(3, 155);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(115, 13);
			this.label13.TabIndex = 42;
			this.label13.Text = "FAX No.";
			// 
			// TxtMobileNo
			// 
			this.TxtMobileNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtMobileNo.LimitMax = 99999999999999.0;
			this.TxtMobileNo.LimitMin = -99999999999999.0;
			this.TxtMobileNo.Location = new System.Drawing.Point(124, 129);
			this.TxtMobileNo.MaxLength = 10;
			this.TxtMobileNo.Name = "TxtMobileNo";
			this.TxtMobileNo.ReadOnly = false;
			this.TxtMobileNo.Size = new System.Drawing.Size(199, 17);
			this.TxtMobileNo.TabIndex = 16;
			this.TxtMobileNo.TextType = enTextType.typIntString;
			this.TxtMobileNo.TextValue = "";
			this.TxtMobileNo.Leave += new EventHandler(this.SameAddress);
			// 
			// label12
			// 
			this.label12.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label12.AutoSize = true;
			this.label12.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label12.Location = new System.Drawing.Point(3, 131);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(115, 13);
			this.label12.TabIndex = 40;
			this.label12.Text = "Mobile No. *";
			// 
			// TxtDistrict
			// 
			this.TxtDistrict.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtDistrict.LimitMax = 99999999999999.0;
			this.TxtDistrict.LimitMin = -99999999999999.0;
			this.TxtDistrict.Location = new System.Drawing.Point(124, 87);
			this.TxtDistrict.MaxLength = 15;
			this.TxtDistrict.Name = "TxtDistrict";
			this.TxtDistrict.ReadOnly = false;
			this.TxtDistrict.Size = new System.Drawing.Size(199, 15);
			this.TxtDistrict.TabIndex = 14;
			this.TxtDistrict.TextType = enTextType.typText;
			this.TxtDistrict.TextValue = "";
			this.TxtDistrict.Leave += new EventHandler(this.SameAddress);
			// 
			// label11
			// 
			this.label11.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label11.Location = new System.Drawing.Point(3, 88);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(115, 13);
			this.label11.TabIndex = 38;
			this.label11.Text = "District";
			// 
			// TxtCity
			// 
			this.TxtCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtCity.LimitMax = 99999999999999.0;
			this.TxtCity.LimitMin = -99999999999999.0;
			this.TxtCity.Location = new System.Drawing.Point(124, 45);
			this.TxtCity.MaxLength = 75;
			this.TxtCity.Name = "TxtCity";
			this.TxtCity.ReadOnly = false;
			this.TxtCity.Size = new System.Drawing.Size(199, 15);
			this.TxtCity.TabIndex = 12;
			this.TxtCity.TextType = enTextType.typText;
			this.TxtCity.TextValue = "";
			this.TxtCity.Leave += new EventHandler(this.SameAddress);
			// 
			// tableLayoutPanel3
			// 
			this.tableLayoutPanel3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel3.ColumnCount = 3;
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.5858f));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.17752f));
			this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.64497f));
			this.tableLayoutPanel3.Controls.Add(this.TxtPhone, 2, 0);
			this.tableLayoutPanel3.Controls.Add(this.TxtStdCode, 0, 0);
			this.tableLayoutPanel3.Controls.Add(this.label20, 1, 0);
			this.tableLayoutPanel3.Location = new System.Drawing.Point(425, 126);
			this.tableLayoutPanel3.Margin = new Padding(0);
			this.tableLayoutPanel3.Name = "tableLayoutPanel3";
			this.tableLayoutPanel3.RowCount = 1;
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel3.Size = new System.Drawing.Size(203, 23);
			this.tableLayoutPanel3.TabIndex = 17;
			// 
			// TxtPhone
			// 
			this.TxtPhone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPhone.LimitMax = 99999999999999.0;
			this.TxtPhone.LimitMin = -99999999999999.0;
			this.TxtPhone.Location = new System.Drawing.Point(124, 3);
			this.TxtPhone.MaxLength = 6;
			this.TxtPhone.Name = "TxtPhone";
			this.TxtPhone.ReadOnly = false;
			this.TxtPhone.Size = new System.Drawing.Size(76, 17);
			this.TxtPhone.TabIndex = 18;
			this.TxtPhone.TextType = enTextType.typIntString;
			this.TxtPhone.TextValue = "";
			this.TxtPhone.Leave += new EventHandler(this.SameAddress);
			// 
			// TxtStdCode
			// 
			this.TxtStdCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtStdCode.LimitMax = 99999999999999.0;
			this.TxtStdCode.LimitMin = -99999999999999.0;
			this.TxtStdCode.Location = new System.Drawing.Point(3, 3);
			this.TxtStdCode.MaxLength = 4;
			this.TxtStdCode.Name = "TxtStdCode";
			this.TxtStdCode.ReadOnly = false;
			this.TxtStdCode.Size = new System.Drawing.Size(54, 17);
			this.TxtStdCode.TabIndex = 17;
			this.TxtStdCode.TextType = enTextType.typIntString;
			this.TxtStdCode.TextValue = "";
			this.TxtStdCode.Leave += new EventHandler(this.SameAddress);
			// 
			// label20
			// 
			this.label20.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(63, 5);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(55, 13);
			this.label20.TabIndex = 55;
			this.label20.Text = "Phone";
			// 
			// label10
			// 
			this.label10.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label10.Location = new System.Drawing.Point(3, 46);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(115, 13);
			this.label10.TabIndex = 36;
			this.label10.Text = "City";
			// 
			// TxtPin
			// 
			this.TxtPin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtPin.LimitMax = 99999999999999.0;
			this.TxtPin.LimitMin = -99999999999999.0;
			this.TxtPin.Location = new System.Drawing.Point(428, 66);
			this.TxtPin.MaxLength = 6;
			this.TxtPin.Name = "TxtPin";
			this.TxtPin.ReadOnly = false;
			this.TxtPin.Size = new System.Drawing.Size(197, 15);
			this.TxtPin.TabIndex = 13;
			this.TxtPin.TextType = enTextType.typIntString;
			this.TxtPin.TextValue = "";
			this.TxtPin.Leave += new EventHandler(this.SameAddress);
			// 
			// label17
			// 
			this.label17.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label17.AutoSize = true;
			this.label17.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label17.Location = new System.Drawing.Point(329, 67);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(93, 13);
			this.label17.TabIndex = 48;
			this.label17.Text = "PIN Code";
			// 
			// label18
			// 
			this.label18.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label18.Location = new System.Drawing.Point(329, 25);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(93, 13);
			this.label18.TabIndex = 46;
			this.label18.Text = "Locality/Area";
			// 
			// TxtArea
			// 
			this.TxtArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtArea.LimitMax = 99999999999999.0;
			this.TxtArea.LimitMin = -99999999999999.0;
			this.TxtArea.Location = new System.Drawing.Point(428, 24);
			this.TxtArea.MaxLength = 75;
			this.TxtArea.Name = "TxtArea";
			this.TxtArea.ReadOnly = false;
			this.TxtArea.Size = new System.Drawing.Size(197, 15);
			this.TxtArea.TabIndex = 11;
			this.TxtArea.TextType = enTextType.typText;
			this.TxtArea.TextValue = "";
			this.TxtArea.Leave += new EventHandler(this.SameAddress);
			// 
			// tbRegPlace
			// 
			this.tbRegPlace.Controls.Add(this.groupBox1);
			this.tbRegPlace.Location = new System.Drawing.Point(4, 22);
			this.tbRegPlace.Name = "tbRegPlace";
			this.tbRegPlace.Padding = new Padding(3);
			this.tbRegPlace.Size = new System.Drawing.Size(650, 218);
			this.tbRegPlace.TabIndex = 1;
			this.tbRegPlace.Text = "Registered Office";
			this.tbRegPlace.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.groupBox1.Controls.Add(this.tableLayoutPanel6);
			this.groupBox1.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.groupBox1.Location = new System.Drawing.Point(3, 0);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(636, 198);
			this.groupBox1.TabIndex = 22;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Registered Office";
			// 
			// tableLayoutPanel6
			// 
			this.tableLayoutPanel6.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel6.ColumnCount = 4;
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.42078f));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.85714f));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.89286f));
			this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.14286f));
			this.tableLayoutPanel6.Controls.Add(this.label56, 0, 0);
			this.tableLayoutPanel6.Controls.Add(this.CmbAsState, 3, 3);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsBuildName, 1, 0);
			this.tableLayoutPanel6.Controls.Add(this.TxtAseMail, 3, 5);
			this.tableLayoutPanel6.Controls.Add(this.label57, 2, 4);
			this.tableLayoutPanel6.Controls.Add(this.label58, 2, 0);
			this.tableLayoutPanel6.Controls.Add(this.label59, 2, 5);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsBuildNo, 3, 0);
			this.tableLayoutPanel6.Controls.Add(this.label60, 0, 1);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsStreet, 1, 1);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsFaxNo, 1, 5);
			this.tableLayoutPanel6.Controls.Add(this.label61, 2, 3);
			this.tableLayoutPanel6.Controls.Add(this.label62, 0, 5);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsMobileNo, 1, 4);
			this.tableLayoutPanel6.Controls.Add(this.label63, 2, 1);
			this.tableLayoutPanel6.Controls.Add(this.label64, 0, 4);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsArea, 3, 1);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsDistrict, 1, 3);
			this.tableLayoutPanel6.Controls.Add(this.label65, 0, 2);
			this.tableLayoutPanel6.Controls.Add(this.label66, 0, 3);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsPin, 3, 2);
			this.tableLayoutPanel6.Controls.Add(this.TxtAsCity, 1, 2);
			this.tableLayoutPanel6.Controls.Add(this.label67, 2, 2);
			this.tableLayoutPanel6.Controls.Add(this.tableLayoutPanel7, 3, 4);
			this.tableLayoutPanel6.Location = new System.Drawing.Point(7, 17);
			this.tableLayoutPanel6.Name = "tableLayoutPanel6";
			this.tableLayoutPanel6.RowCount = 6;
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.86909f));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.71428f));
			this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16f));
			this.tableLayoutPanel6.Size = new System.Drawing.Size(622, 175);
			this.tableLayoutPanel6.TabIndex = 22;
			// 
			// label56
			// 
			this.label56.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label56.AutoSize = true;
			this.label56.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label56.Location = new System.Drawing.Point(3, 8);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(114, 13);
			this.label56.TabIndex = 32;
			this.label56.Text = "Name of Building";
			// 
			// CmbAsState
			// 
			this.CmbAsState.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.CmbAsState.DropDownStyle = ComboBoxStyle.DropDownList;
			this.CmbAsState.FormattingEnabled = true;
			this.CmbAsState.Location = new System.Drawing.Point(424, 90);
			this.CmbAsState.Name = "CmbAsState";
			this.CmbAsState.Size = new System.Drawing.Size(195, 21);
			this.CmbAsState.TabIndex = 29;
			// 
			// TxtAsBuildName
			// 
			this.TxtAsBuildName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsBuildName.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.TxtAsBuildName.LimitMax = 99999999999999.0;
			this.TxtAsBuildName.LimitMin = -99999999999999.0;
			this.TxtAsBuildName.Location = new System.Drawing.Point(123, 3);
			this.TxtAsBuildName.MaxLength = 75;
			this.TxtAsBuildName.Name = "TxtAsBuildName";
			this.TxtAsBuildName.ReadOnly = false;
			this.TxtAsBuildName.Size = new System.Drawing.Size(197, 22);
			this.TxtAsBuildName.TabIndex = 22;
			this.TxtAsBuildName.TextType = enTextType.typText;
			this.TxtAsBuildName.TextValue = "";
			// 
			// TxtAseMail
			// 
			this.TxtAseMail.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAseMail.LimitMax = 99999999999999.0;
			this.TxtAseMail.LimitMin = -99999999999999.0;
			this.TxtAseMail.Location = new System.Drawing.Point(424, 149);
			this.TxtAseMail.MaxLength = 75;
			this.TxtAseMail.Name = "TxtAseMail";
			this.TxtAseMail.ReadOnly = false;
			this.TxtAseMail.Size = new System.Drawing.Size(195, 23);
			this.TxtAseMail.TabIndex = 34;
			this.TxtAseMail.TextType = enTextType.typText;
			this.TxtAseMail.TextValue = "";
			this.TxtAseMail.Leave += new EventHandler(this.TxtAseMail_Leave);
			// 
			// label57
			// 
			this.label57.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label57.AutoSize = true;
			this.label57.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label57.Location = new System.Drawing.Point(326, 124);
			this.label57.Name = "label57";
			this.label57.Size = new System.Drawing.Size(92, 13);
			this.label57.TabIndex = 51;
			this.label57.Text = "STD Code";
			// 
			// label58
			// 
			this.label58.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label58.AutoSize = true;
			this.label58.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label58.Location = new System.Drawing.Point(326, 8);
			this.label58.Name = "label58";
			this.label58.Size = new System.Drawing.Size(92, 13);
			this.label58.TabIndex = 44;
			this.label58.Text = "Building No.";
			// 
			// label59
			// 
			this.label59.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label59.AutoSize = true;
			this.label59.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label59.Location = new System.Drawing.Point(326, 154);
			this.label59.Name = "label59";
			this.label59.Size = new System.Drawing.Size(92, 13);
			this.label59.TabIndex = 53;
			this.label59.Text = "E-mail";
			// 
			// TxtAsBuildNo
			// 
			this.TxtAsBuildNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsBuildNo.LimitMax = 99999999999999.0;
			this.TxtAsBuildNo.LimitMin = -99999999999999.0;
			this.TxtAsBuildNo.Location = new System.Drawing.Point(424, 3);
			this.TxtAsBuildNo.MaxLength = 25;
			this.TxtAsBuildNo.Name = "TxtAsBuildNo";
			this.TxtAsBuildNo.ReadOnly = false;
			this.TxtAsBuildNo.Size = new System.Drawing.Size(195, 23);
			this.TxtAsBuildNo.TabIndex = 23;
			this.TxtAsBuildNo.TextType = enTextType.typText;
			this.TxtAsBuildNo.TextValue = "";
			// 
			// label60
			// 
			this.label60.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label60.AutoSize = true;
			this.label60.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label60.Location = new System.Drawing.Point(3, 37);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(114, 13);
			this.label60.TabIndex = 34;
			this.label60.Text = "Street";
			// 
			// TxtAsStreet
			// 
			this.TxtAsStreet.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsStreet.LimitMax = 99999999999999.0;
			this.TxtAsStreet.LimitMin = -99999999999999.0;
			this.TxtAsStreet.Location = new System.Drawing.Point(123, 32);
			this.TxtAsStreet.MaxLength = 75;
			this.TxtAsStreet.Name = "TxtAsStreet";
			this.TxtAsStreet.ReadOnly = false;
			this.TxtAsStreet.Size = new System.Drawing.Size(197, 21);
			this.TxtAsStreet.TabIndex = 24;
			this.TxtAsStreet.TextType = enTextType.typText;
			this.TxtAsStreet.TextValue = "";
			// 
			// TxtAsFaxNo
			// 
			this.TxtAsFaxNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsFaxNo.LimitMax = 99999999999999.0;
			this.TxtAsFaxNo.LimitMin = -99999999999999.0;
			this.TxtAsFaxNo.Location = new System.Drawing.Point(123, 149);
			this.TxtAsFaxNo.MaxLength = 11;
			this.TxtAsFaxNo.Name = "TxtAsFaxNo";
			this.TxtAsFaxNo.ReadOnly = false;
			this.TxtAsFaxNo.Size = new System.Drawing.Size(197, 23);
			this.TxtAsFaxNo.TabIndex = 33;
			this.TxtAsFaxNo.TextType = enTextType.typIntString;
			this.TxtAsFaxNo.TextValue = "";
			// 
			// label61
			// 
			this.label61.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label61.AutoSize = true;
			this.label61.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label61.Location = new System.Drawing.Point(326, 95);
			this.label61.Name = "label61";
			this.label61.Size = new System.Drawing.Size(92, 13);
			this.label61.TabIndex = 50;
			this.label61.Text = "State";
			// 
			// label62
			// 
			this.label62.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label62.AutoSize = true;
			this.label62.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label62.Location = new System.Drawing.Point(3, 154);
			this.label62.Name = "label62";
			this.label62.Size = new System.Drawing.Size(114, 13);
			this.label62.TabIndex = 42;
			this.label62.Text = "FAX No.";
			// 
			// TxtAsMobileNo
			// 
			this.TxtAsMobileNo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsMobileNo.LimitMax = 99999999999999.0;
			this.TxtAsMobileNo.LimitMin = -99999999999999.0;
			this.TxtAsMobileNo.Location = new System.Drawing.Point(123, 119);
			this.TxtAsMobileNo.MaxLength = 11;
			this.TxtAsMobileNo.Name = "TxtAsMobileNo";
			this.TxtAsMobileNo.ReadOnly = false;
			this.TxtAsMobileNo.Size = new System.Drawing.Size(197, 21);
			this.TxtAsMobileNo.TabIndex = 30;
			this.TxtAsMobileNo.TextType = enTextType.typIntString;
			this.TxtAsMobileNo.TextValue = "";
			// 
			// label63
			// 
			this.label63.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label63.AutoSize = true;
			this.label63.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label63.Location = new System.Drawing.Point(326, 37);
			this.label63.Name = "label63";
			this.label63.Size = new System.Drawing.Size(92, 13);
			this.label63.TabIndex = 46;
			this.label63.Text = "Locality/Area";
			// 
			// label64
			// 
			this.label64.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label64.AutoSize = true;
			this.label64.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label64.Location = new System.Drawing.Point(3, 124);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(114, 13);
			this.label64.TabIndex = 40;
			this.label64.Text = "Mobile No.";
			// 
			// TxtAsArea
			// 
			this.TxtAsArea.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsArea.LimitMax = 99999999999999.0;
			this.TxtAsArea.LimitMin = -99999999999999.0;
			this.TxtAsArea.Location = new System.Drawing.Point(424, 32);
			this.TxtAsArea.MaxLength = 75;
			this.TxtAsArea.Name = "TxtAsArea";
			this.TxtAsArea.ReadOnly = false;
			this.TxtAsArea.Size = new System.Drawing.Size(195, 23);
			this.TxtAsArea.TabIndex = 25;
			this.TxtAsArea.TextType = enTextType.typText;
			this.TxtAsArea.TextValue = "";
			// 
			// TxtAsDistrict
			// 
			this.TxtAsDistrict.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsDistrict.LimitMax = 99999999999999.0;
			this.TxtAsDistrict.LimitMin = -99999999999999.0;
			this.TxtAsDistrict.Location = new System.Drawing.Point(123, 90);
			this.TxtAsDistrict.MaxLength = 75;
			this.TxtAsDistrict.Name = "TxtAsDistrict";
			this.TxtAsDistrict.ReadOnly = false;
			this.TxtAsDistrict.Size = new System.Drawing.Size(197, 21);
			this.TxtAsDistrict.TabIndex = 28;
			this.TxtAsDistrict.TextType = enTextType.typText;
			this.TxtAsDistrict.TextValue = "";
			// 
			// label65
			// 
			this.label65.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label65.AutoSize = true;
			this.label65.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label65.Location = new System.Drawing.Point(3, 66);
			this.label65.Name = "label65";
			this.label65.Size = new System.Drawing.Size(114, 13);
			this.label65.TabIndex = 36;
			this.label65.Text = "City";
			// 
			// label66
			// 
			this.label66.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label66.AutoSize = true;
			this.label66.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label66.Location = new System.Drawing.Point(3, 95);
			this.label66.Name = "label66";
			this.label66.Size = new System.Drawing.Size(114, 13);
			this.label66.TabIndex = 38;
			this.label66.Text = "District";
			// 
			// TxtAsPin
			// 
			this.TxtAsPin.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsPin.LimitMax = 99999999999999.0;
			this.TxtAsPin.LimitMin = -99999999999999.0;
			this.TxtAsPin.Location = new System.Drawing.Point(424, 61);
			this.TxtAsPin.MaxLength = 6;
			this.TxtAsPin.Name = "TxtAsPin";
			this.TxtAsPin.ReadOnly = false;
			this.TxtAsPin.Size = new System.Drawing.Size(195, 23);
			this.TxtAsPin.TabIndex = 27;
			this.TxtAsPin.TextType = enTextType.typIntString;
			this.TxtAsPin.TextValue = "";
			// 
			// TxtAsCity
			// 
			this.TxtAsCity.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsCity.LimitMax = 99999999999999.0;
			this.TxtAsCity.LimitMin = -99999999999999.0;
			this.TxtAsCity.Location = new System.Drawing.Point(123, 61);
			this.TxtAsCity.MaxLength = 75;
			this.TxtAsCity.Name = "TxtAsCity";
			this.TxtAsCity.ReadOnly = false;
			this.TxtAsCity.Size = new System.Drawing.Size(197, 21);
			this.TxtAsCity.TabIndex = 26;
			this.TxtAsCity.TextType = enTextType.typText;
			this.TxtAsCity.TextValue = "";
			// 
			// label67
			// 
			this.label67.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label67.AutoSize = true;
			this.label67.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label67.Location = new System.Drawing.Point(326, 66);
			this.label67.Name = "label67";
			this.label67.Size = new System.Drawing.Size(92, 13);
			this.label67.TabIndex = 48;
			this.label67.Text = "PIN Code";
			// 
			// tableLayoutPanel7
			// 
			this.tableLayoutPanel7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel7.ColumnCount = 3;
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 29.5858f));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30.17752f));
			this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 39.64497f));
			this.tableLayoutPanel7.Controls.Add(this.TxtAsStdCode, 0, 0);
			this.tableLayoutPanel7.Controls.Add(this.label68, 1, 0);
			this.tableLayoutPanel7.Controls.Add(this.TxtAsPhone, 2, 0);
			this.tableLayoutPanel7.Location = new System.Drawing.Point(421, 116);
			this.tableLayoutPanel7.Margin = new Padding(0);
			this.tableLayoutPanel7.Name = "tableLayoutPanel7";
			this.tableLayoutPanel7.RowCount = 1;
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20f));
			this.tableLayoutPanel7.Size = new System.Drawing.Size(201, 30);
			this.tableLayoutPanel7.TabIndex = 31;
			// 
			// TxtAsStdCode
			// 
			this.TxtAsStdCode.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsStdCode.LimitMax = 99999999999999.0;
			this.TxtAsStdCode.LimitMin = -99999999999999.0;
			this.TxtAsStdCode.Location = new System.Drawing.Point(3, 3);
			this.TxtAsStdCode.MaxLength = 4;
			this.TxtAsStdCode.Name = "TxtAsStdCode";
			this.TxtAsStdCode.ReadOnly = false;
			this.TxtAsStdCode.Size = new System.Drawing.Size(53, 21);
			this.TxtAsStdCode.TabIndex = 31;
			this.TxtAsStdCode.TextType = enTextType.typIntString;
			this.TxtAsStdCode.TextValue = "";
			// 
			// label68
			// 
			this.label68.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label68.AutoSize = true;
			this.label68.Location = new System.Drawing.Point(62, 8);
			this.label68.Name = "label68";
			this.label68.Size = new System.Drawing.Size(55, 13);
			this.label68.TabIndex = 55;
			this.label68.Text = "Phone";
			// 
			// TxtAsPhone
			// 
			this.TxtAsPhone.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.TxtAsPhone.LimitMax = 99999999999999.0;
			this.TxtAsPhone.LimitMin = -99999999999999.0;
			this.TxtAsPhone.Location = new System.Drawing.Point(123, 3);
			this.TxtAsPhone.MaxLength = 6;
			this.TxtAsPhone.Name = "TxtAsPhone";
			this.TxtAsPhone.ReadOnly = false;
			this.TxtAsPhone.Size = new System.Drawing.Size(75, 21);
			this.TxtAsPhone.TabIndex = 32;
			this.TxtAsPhone.TextType = enTextType.typIntString;
			this.TxtAsPhone.TextValue = "";
			// 
			// grpOfcUP
			// 
			this.grpOfcUP.Controls.Add(this.grpboxExceptUP);
			this.grpOfcUP.Location = new System.Drawing.Point(4, 22);
			this.grpOfcUP.Name = "grpOfcUP";
			this.grpOfcUP.Size = new System.Drawing.Size(650, 218);
			this.grpOfcUP.TabIndex = 2;
			this.grpOfcUP.Text = "Reg.Office Except UP";
			this.grpOfcUP.UseVisualStyleBackColor = true;
			// 
			// grpboxExceptUP
			// 
			this.grpboxExceptUP.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.grpboxExceptUP.Controls.Add(this.tableLayoutPanel15);
			this.grpboxExceptUP.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.grpboxExceptUP.Location = new System.Drawing.Point(9, 9);
			this.grpboxExceptUP.Name = "grpboxExceptUP";
			this.grpboxExceptUP.Size = new System.Drawing.Size(636, 198);
			this.grpboxExceptUP.TabIndex = 23;
			this.grpboxExceptUP.TabStop = false;
			this.grpboxExceptUP.Text = "Reg./Head Office address if Outside UP";
			// 
			// tableLayoutPanel15
			// 
			this.tableLayoutPanel15.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.tableLayoutPanel15.ColumnCount = 4;
			this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 19.42078f));
			this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.85714f));
			this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15.89286f));
			this.tableLayoutPanel15.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.14286f));
			this.tableLayoutPanel15.Controls.Add(this.txtStateReg, 3, 3);
			this.tableLayoutPanel15.Controls.Add(this.txtLocAreaHO, 3, 1);
			this.tableLayoutPanel15.Controls.Add(this.label92, 0, 0);
			this.tableLayoutPanel15.Controls.Add(this.txtNameBuildingHO, 1, 0);
			this.tableLayoutPanel15.Controls.Add(this.txtemailHO, 3, 5);
			this.tableLayoutPanel15.Controls.Add(this.label93, 2, 4);
			this.tableLayoutPanel15.Controls.Add(this.label94, 2, 0);
			this.tableLayoutPanel15.Controls.Add(this.label95, 2, 5);
			this.tableLayoutPanel15.Controls.Add(this.txtBuildingNoHO, 3, 0);
			this.tableLayoutPanel15.Controls.Add(this.label96, 0, 1);
			this.tableLayoutPanel15.Controls.Add(this.txtStreetHO, 1, 1);
			this.tableLayoutPanel15.Controls.Add(this.txtFAXHO, 1, 5);
			this.tableLayoutPanel15.Controls.Add(this.label97, 2, 3);
			this.tableLayoutPanel15.Controls.Add(this.label98, 0, 5);
			this.tableLayoutPanel15.Controls.Add(this.txtCSTNoHO, 1, 4);
			this.tableLayoutPanel15.Controls.Add(this.label99, 2, 1);
			this.tableLayoutPanel15.Controls.Add(this.label100, 0, 4);
			this.tableLayoutPanel15.Controls.Add(this.txtDistrictHO, 1, 3);
			this.tableLayoutPanel15.Controls.Add(this.label101, 0, 2);
			this.tableLayoutPanel15.Controls.Add(this.label102, 0, 3);
			this.tableLayoutPanel15.Controls.Add(this.txtPINHO, 3, 2);
			this.tableLayoutPanel15.Controls.Add(this.txtCityHO, 1, 2);
			this.tableLayoutPanel15.Controls.Add(this.label103, 2, 2);
			this.tableLayoutPanel15.Controls.Add(this.tableLayoutPanel16, 3, 4);
			this.tableLayoutPanel15.Location = new System.Drawing.Point(7, 17);
			this.tableLayoutPanel15.Name = "tableLayoutPanel15";
			this.tableLayoutPanel15.RowCount = 6;
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.86909f));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16.82411f));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 17.71428f));
			this.tableLayoutPanel15.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 16f));
			this.tableLayoutPanel15.Size = new System.Drawing.Size(622, 175);
			this.tableLayoutPanel15.TabIndex = 22;
			// 
			// txtStateReg
			// 
			this.txtStateReg.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtStateReg.LimitMax = 99999999999999.0;
			this.txtStateReg.LimitMin = -99999999999999.0;
			this.txtStateReg.Location = new System.Drawing.Point(424, 90);
			this.txtStateReg.MaxLength = 11;
			this.txtStateReg.Name = "txtStateReg";
			this.txtStateReg.ReadOnly = false;
			this.txtStateReg.Size = new System.Drawing.Size(195, 23);
			this.txtStateReg.TabIndex = 36;
			this.txtStateReg.TextType = enTextType.typIntString;
			this.txtStateReg.TextValue = "";
			// 
			// txtLocAreaHO
			// 
			this.txtLocAreaHO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtLocAreaHO.LimitMax = 99999999999999.0;
			this.txtLocAreaHO.LimitMin = -99999999999999.0;
			this.txtLocAreaHO.Location = new System.Drawing.Point(424, 32);
			this.txtLocAreaHO.MaxLength = 75;
			this.txtLocAreaHO.Name = "txtLocAreaHO";
			this.txtLocAreaHO.ReadOnly = false;
			this.txtLocAreaHO.Size = new System.Drawing.Size(195, 21);
			this.txtLocAreaHO.TabIndex = 29;
			this.txtLocAreaHO.TextType = enTextType.typText;
			this.txtLocAreaHO.TextValue = "";
			// 
			// label92
			// 
			this.label92.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label92.AutoSize = true;
			this.label92.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label92.Location = new System.Drawing.Point(3, 8);
			this.label92.Name = "label92";
			this.label92.Size = new System.Drawing.Size(114, 13);
			this.label92.TabIndex = 32;
			this.label92.Text = "Name of Building";
			// 
			// txtNameBuildingHO
			// 
			this.txtNameBuildingHO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtNameBuildingHO.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.txtNameBuildingHO.LimitMax = 99999999999999.0;
			this.txtNameBuildingHO.LimitMin = -99999999999999.0;
			this.txtNameBuildingHO.Location = new System.Drawing.Point(123, 3);
			this.txtNameBuildingHO.MaxLength = 75;
			this.txtNameBuildingHO.Name = "txtNameBuildingHO";
			this.txtNameBuildingHO.ReadOnly = false;
			this.txtNameBuildingHO.Size = new System.Drawing.Size(197, 22);
			this.txtNameBuildingHO.TabIndex = 22;
			this.txtNameBuildingHO.TextType = enTextType.typText;
			this.txtNameBuildingHO.TextValue = "";
			// 
			// txtemailHO
			// 
			this.txtemailHO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtemailHO.LimitMax = 99999999999999.0;
			this.txtemailHO.LimitMin = -99999999999999.0;
			this.txtemailHO.Location = new System.Drawing.Point(424, 149);
			this.txtemailHO.MaxLength = 75;
			this.txtemailHO.Name = "txtemailHO";
			this.txtemailHO.ReadOnly = false;
			this.txtemailHO.Size = new System.Drawing.Size(195, 23);
			this.txtemailHO.TabIndex = 34;
			this.txtemailHO.TextType = enTextType.typText;
			this.txtemailHO.TextValue = "";
			// 
			// label93
			// 
			this.label93.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label93.AutoSize = true;
			this.label93.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label93.Location = new System.Drawing.Point(326, 124);
			this.label93.Name = "label93";
			this.label93.Size = new System.Drawing.Size(92, 13);
			this.label93.TabIndex = 51;
			this.label93.Text = "STD Code";
			// 
			// label94
			// 
			this.label94.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label94.AutoSize = true;
			this.label94.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label94.Location = new System.Drawing.Point(326, 8);
			this.label94.Name = "label94";
			this.label94.Size = new System.Drawing.Size(92, 13);
			this.label94.TabIndex = 44;
			this.label94.Text = "Building No.";
			// 
			// label95
			// 
			this.label95.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label95.AutoSize = true;
			this.label95.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label95.Location = new System.Drawing.Point(326, 154);
			this.label95.Name = "label95";
			this.label95.Size = new System.Drawing.Size(92, 13);
			this.label95.TabIndex = 53;
			this.label95.Text = "E-mail";
			// 
			// txtBuildingNoHO
			// 
			this.txtBuildingNoHO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtBuildingNoHO.LimitMax = 99999999999999.0;
			this.txtBuildingNoHO.LimitMin = -99999999999999.0;
			this.txtBuildingNoHO.Location = new System.Drawing.Point(424, 3);
			this.txtBuildingNoHO.MaxLength = 25;
			this.txtBuildingNoHO.Name = "txtBuildingNoHO";
			this.txtBuildingNoHO.ReadOnly = false;
			this.txtBuildingNoHO.Size = new System.Drawing.Size(195, 23);
			this.txtBuildingNoHO.TabIndex = 23;
			this.txtBuildingNoHO.TextType = enTextType.typText;
			this.txtBuildingNoHO.TextValue = "";
			// 
			// label96
			// 
			this.label96.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			this.label96.AutoSize = true;
			this.label96.Font = new System.Drawing.Font("Verdana", 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)(0));
			this.label96.Location = new System.Drawing.Point(3, 37);
			this.label96.Name = "label96";
			this.label96.Size = new System.Drawing.Size(114, 13);
			this.label96.TabIndex = 34;
			this.label96.Text = "Street";
			// 
			// txtStreetHO
			// 
			this.txtStreetHO.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.txtStreetHO.LimitMax = 99999999999999.0;
			this.txtStreetHO.LimitMin = -99999999999999.0;
			this.txtStreetHO.Location = new System.Drawing.Point(123, 32);
			this.txtStreetHO.MaxLength = 75;
			this.txtStreetHO.Name = "txtStreetHO";
			this.txtStreetHO.ReadOnly = false;
			this.txtStreetHO.Size = new System.Drawing.Size(197, 21);
			this.txtStreetHO.TabIndex = 24;
			this.txtStreetHO.TextType = enTextType.typText;
		}
	}
}
