/*
 * Event handlers for the interstate purchase detail form. Some delete unit entries from
 * tblListFill and enable or disable the unit Delete button. Others read closing balances from
 * tblformissued, filtered by the code, year, period, return and office held on Program, and switch
 * controls on or off by the chosen form name. Date pairs are checked when focus leaves a field,
 * and a change to the To field reloads the grid. Activating the form refreshes the balance and
 * re-applies the current grid row.
 */
using System;
using System.Data.SqlTypes;
using System.Data;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace CYLAVIK.Forms
{
	public partial class FrmDetailOfInterstatePurchase : System.Windows.Forms.Form
	{
		private void CmdUDel_Click(object sender, System.EventArgs e)
		{
			// The dialog result is compared as text, so only Yes deletes. COMBOBIND then reloads
			// the lists so the removed unit no longer shows.
			if(MessageBox.Show("Are You Sure,You want to Delete Current Record","CylaVik",MessageBoxButtons.YesNo,MessageBoxIcon.Information).ToString()=="Yes")
			{
				this.DeleteDataInListFill(this.CmbUnits.Text);
				this.COMBOBIND();
			}	
		}

		private void DeleteDataInListFill(string TextName)
		{
			DataTable dt = new DataTable();
			// Single quotes are doubled so a unit name containing an apostrophe stays inside the
			// SQL literal, and a null name matches cName ''. The nId > 0 condition matches
			// DisableDelBtn, so rows with nId of 0 or less are never deleted here.
			dt=Con.Execute("Delete from tblListFill where cType = 'Units' and nId > 0  and  cName = '"+(TextName ?? "").Replace("'", "''")+"'","tblListFill");
		}

		private void DisableDelBtn(string cUnit)
		{
			string res=Con.ExecuteResult("Select nID From tbllistfill where cType  = 'Units' and  cName ='"+(cUnit ?? "").Replace("'", "''")+"'  ");
			// Convert.ToInt32 turns a null string into 0, which disables the button. Only a
			// positive id enables it.
			if(Convert.ToInt32(res)>0)
			{
				CmdUDel.Enabled = true;
			}
			else
			{
				CmdUDel.Enabled = false;
			}
		}

		private void CmbUnits_SelectedValueChanged(object sender, System.EventArgs e)
		{
			//In order to disable Delete button
			if(CFlag)
			{
				// Runs only while CFlag is true. Other selection changes leave the button state as
				// it was.
				DisableDelBtn(CmbUnits.Text);
			}
		}

		private void FrmDetailOfInterstatePurchase_Activated(object sender, System.EventArgs e)
		{
			// The index of the last grid row is passed to SetFontBold.
			if (GrdDetailInPurchase.Rows.Count>0)
				ClsCommon.SetFontBold(GrdDetailInPurchase,GrdDetailInPurchase.Rows.Count-1);

			BalanceAvailable();
			// With no current row there is nothing to edit, so Edit is disabled. Otherwise
			// GridClick re-runs for that row.
			if(GrdDetailInPurchase.CurrentRow!=null)
				GridClick(GrdDetailInPurchase.CurrentRow.Index);
			else
				CmdEdit.Enabled=false;
		}

		private void TxtFrom_Leave(object sender, System.EventArgs e)
		{
			if(TxtTo.Text != "" && TxtFrom.Text!="")
			{
				// When both fields are filled and To is earlier than From, the user is warned and
				// focus moves to To.
				if (Convert.ToDateTime(TxtTo.Text) < Convert.ToDateTime(TxtFrom.Text))
				{
					MessageBox.Show("From Date can not be greater To Date","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					TxtTo.Focus();
				}
			}
		}

		private void TxtTo_Change(object sender, System.EventArgs e)
		{
			// Each change of To reloads the grid for the From to To range.
			FillGrid(TxtFrom.Text,TxtTo.Text);
		}

		private void CmdSeller_Click(object sender, System.EventArgs e)
		{
			FrmDtlCustomerSupplier fm = new FrmDtlCustomerSupplier(CmbNameSeller);
			// vType is set on the class rather than on fm, so it applies to that form type as a
			// whole.
			FrmDtlCustomerSupplier.vType="SUPP";
			fm.Text="Detail of Supplier";
			fm.MdiParent=Program.Fm;
			fm.Show();
			// Show does not wait for the child form to close, so the combo lists are reloaded
			// straight away.
			FillCmbFromDatabase();
		}

		private void BalanceAvailable()
		{
			DataTable dt = new DataTable();
			string str;
            // Reads the closing balance of form XXXVIII for the session values on Program and
            // shows the returned text in TxtBal38.
            str = Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '"+Program.nCodeNo+"' and nFinYear='"+Program.cFinYear+"' and nPeriod = '"+Program.nPeriod+"'"+
               		"and nReturnID = '"+Program.nReturnID+"' and nOfficeID = '"+Program.nOfficeID+"' and cFormType = 'taskPart1' and  cFormName = 'XXXVIII' ");
			TxtBal38.Text = str;
		}

		private void CmbFName_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			string str;
			// Form C, H and F each fetch their own balance into TxtBAForm, and only F enables
			// TxtDateofGoods. Any item not named in this chain changes nothing.
			if(Convert.ToString(CmbFName.SelectedItem) == "Form C")
			{ 						
				str=Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '"+Program.nCodeNo+"' and nFinYear='"+Program.cFinYear+"' and nPeriod = '"+Program.nPeriod+"'"+
					"and nReturnID = '"+Program.nReturnID+"' and nOfficeID = '"+Program.nOfficeID+"' and cFormType = 'taskPart1' and  cFormName = 'C' ");
					TxtBAForm.Text = str;
					CmdStateFromW.Enabled = false;
					button1.Enabled = false;
					CmdCform.Enabled = false;
					TxtDateofGoods.Enabled = false;
			}
			else
				if(Convert.ToString(CmbFName.SelectedItem) == "Form H")
			{ 						
				str=Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '"+Program.nCodeNo+"' and nFinYear='"+Program.cFinYear+"' and nPeriod = '"+Program.nPeriod+"'"+
					"and nReturnID = '"+Program.nReturnID+"' and nOfficeID = '"+Program.nOfficeID+"' and cFormType = 'taskPart1' and  cFormName = 'H' ");
				TxtBAForm.Text = str;
				CmdStateFromW.Enabled = false;
				button1.Enabled = false;
				CmdCform.Enabled = false;
				TxtDateofGoods.Enabled = false;
			}
			else
				if(Convert.ToString(CmbFName.SelectedItem) == "Form F")
			{ 						
				str=Con.ExecuteResult("Select nClBalance From tblformissued Where nCodeNo= '"+Program.nCodeNo+"' and nFinYear='"+Program.cFinYear+"' and nPeriod = '"+Program.nPeriod+"'"+
					"and nReturnID = '"+Program.nReturnID+"' and nOfficeID = '"+Program.nOfficeID+"' and cFormType = 'taskPart1' and  cFormName = 'F' ");
				TxtBAForm.Text = str;
				CmdStateFromW.Enabled = false;
				button1.Enabled = false;
				CmdCform.Enabled = false;
				TxtDateofGoods.Enabled = true;
			}
			else
				if(Convert.ToString(CmbFName.SelectedItem) == "Form E1"|| Convert.ToString(CmbFName.SelectedItem) == "Form E2")
			{ 
				CmdStateFromW.Enabled = true;
				button1.Enabled = true;
				CmdCform.Enabled = true;
				TxtDateofGoods.Enabled = false;
			}
			else
				if(Convert.ToString(CmbFName.SelectedItem) == "Form I")
			{ 
				CmdStateFromW.Enabled = false;
				button1.Enabled = false;
				CmdCform.Enabled = false;
				TxtDateofGoods.Enabled = false;
			}
		}
        private void CmbNameOfCommodity_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            DataTable dt = new DataTable();
            if (CmbNameOfCommodity.SelectedIndex != -1)
            {
                // Prefixing "" turns a null SelectedValue into an empty string before
                // ClsCommon.val converts it.
                dt = Con.Execute("Select cGdsType as `GoodsType`  From tblcommoditydetails Where nRecID =" + ClsCommon.val("" + CmbNameOfCommodity.SelectedValue), "DATA");
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used.
                    CmbTypeofGoods.Text = dt.Rows[0]["GoodsType"].ToString();
                }
            }
        }

		/// <summary>
		/// Maps each listed purpose text to a code from 1 to 8. Matching is exact and
		/// case-sensitive, so any other text gives 0.
		/// </summary>
		public int GetQuarterID(string Text)
		{
			switch (Text)
			{
                case "Resale":
					return 1;
				case "Manufaturing / Processing":
					return 2;
                case "Mining":
					return 3;
				case "Generation Power":
					return 4;
                case "Packing of Goods":
					return 5;
				case "Stock Transfer":
					return 6;
				case "Any Other Purchase":
					return 7;
				case "Other then Purchases(Job,Work,Sale Consumption etc.)":
					return 8;
				default:
					return 0;
			}
		}

		private void ChkSDetails_CheckedChanged(object sender, System.EventArgs e)
		{
			if (ChkSDetails.Checked)
			{
				tableLayoutPanel1.Visible = false;
				label18.Visible = false;
				panel1.Visible = false;
				PanImport.Visible = false;
				GrdDetailInPurchase.Top = groupBox1.Top;
				// Example: if groupBox1.Top is 20 and groupBox1.Height is 500, the grid moves to
				// top 20 with height 500 - 20 - 10 = 470.
				GrdDetailInPurchase.Height = groupBox1.Height-GrdDetailInPurchase.Top-10;
				ChkSDetails.Text = "Hide Details";
			}
			else if (!ChkSDetails.Checked)
			{
				tableLayoutPanel1.Visible = true;
				label18.Visible = true;
				panel1.Visible = true;
				PanImport.Visible = true;
				// Example: if panel1.Top is 200, the grid top becomes 230 and the height becomes
				// 500 - 230 - 10 = 260.
				GrdDetailInPurchase.Top = panel1.Top+30;
				GrdDetailInPurchase.Height = groupBox1.Height-GrdDetailInPurchase.Top-10;
				ChkSDetails.Text = "Show All Details";
			}
		}

		private void TxtPurOrderDate_Leave(object sender, System.EventArgs e)
		{
		}

		private void TxtPurOrderDate_Leave_1(object sender, System.EventArgs e)
		{
			if(TxtPurOrderDate.Text != "" && TxtInvoiceDate.Text!="")
			{
				// When the invoice date is earlier than the purchase order date, the user is
				// warned and focus returns to the order date.
				if (Convert.ToDateTime(TxtInvoiceDate.Text) < Convert.ToDateTime(TxtPurOrderDate.Text))
				{
					MessageBox.Show("Purchase Order Date can not be greater To Invoice Date","Information",MessageBoxButtons.OK,MessageBoxIcon.Information);
					TxtPurOrderDate.Focus();
				}
			}
		}
	}
}
