/*
 * Imports and copies interstate purchase records for the current dealer, financial year, period
 * and return, and wires up a few of the detail form's controls. The Excel import reads the
 * "Interstate Purchase" sheet row by row and creates any missing commodity master, commodity
 * detail and supplier records before it inserts each purchase into tblintpur. Each purchase is
 * tied to the commodity detail id and the supplier id that were resolved first. The period copy
 * collects rows from the latest return of each earlier period and rewrites them under the current
 * period and return across four tables. The form field nMaxid is reused as a scratch id for every
 * generated key. After each import, the combos and the grid are refreshed.
 */
using System.Data;

using System;
using System.Windows.Forms;
using System.Data.SqlClient;

namespace CYLAVIK.Forms
{
	public partial class FrmDetailOfInterstatePurchase : System.Windows.Forms.Form
	{
		/// <summary>
		/// Runs the spreadsheet import as a single pass. The first failing row rolls back and
		/// exits, and the grid is refreshed only after the final COMMIT.
		/// </summary>
		private void cmdimport_Click(	object 	sender,	EventArgs	e)
		{
			// Stops before any dialog or database work when Program.CheckLock reports false.
			if (!Program.CheckLock())	return;
			ClsCommon	ObjClsCommon = new ClsCommon();
			string	cFilename	=	"";
			string	cCommId	=	"";
			string	Msg	=	"";
			string	cSuppId	=	"";
			// Saves the status bar text, because the loop overwrites it with row progress and both
			// exit paths put it back.
			string	cStatusText	=	Program.Fm.tsClientName.Text;
            // Clears the previous file name so that a cancelled dialog leaves cFilename empty and
            // skips the whole import.
            openFileDialog1.FileName = "";
            openFileDialog1.Filter = "Excel Files |*.xls";
            openFileDialog1.ShowDialog();
			cFilename	=	openFileDialog1.FileName; 
			if (cFilename !=	"")
			{
				this.Refresh();
				// Rows with a blank commodity name, goods type or seller name are filtered out by
				// the sheet query. A null table ends the import with no message.
				System.Data.DataTable DtExcelSheet = Con.OpenExcelSheet(cFilename,"Interstate Purchase","where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Seller`<>''");
				if (DtExcelSheet == null) return;
				if (DtExcelSheet.Rows.Count == 0)
				{
					MessageBox.Show("No Record found for import!", "UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					return;
				}

				// Looks for existing purchases under the same code, year, return, office and
				// period, which is the same key the overwrite delete uses.
				DataTable Dtt	=	Con.Execute("select * from tblintpur where nCodeNo="+Program.nCodeNo +" and nFinYear="+Program.cFinYear+" and nReturnID="+Program.nReturnID +" and nOfficeID="+Program.nOfficeID+" and nPeriod="+Program.nPeriod ,"Data");
				if (Dtt.Rows.Count > 0)
				{
					// The chosen DialogResult is compared as text. "No" falls through and appends,
					// "Cancel" aborts, and "Yes" deletes the old rows first.
					Msg	=	System.Windows.Forms.MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question).ToString();
					if (Msg	==	"Yes")
					{
						// Only the Yes path issues START TRANSACTION, so the delete and the
						// inserts that follow can be undone by the ROLLBACK in the catch block.
						Con.Execute("START TRANSACTION");
						Con.Execute("delete from tblintpur where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nReturnID="+Program.nReturnID +" and nOfficeID="+Program.nOfficeID+" and nPeriod="+Program.nPeriod ,"Data");
					}
					else if (Msg	==	"Cancel")
					{
						return;
					}
				}
				// Counts only the rows that pass both invoice date checks. Skipped rows add
				// nothing to the count shown in the final message.
				int i = 0;
				for (int n=0; n<DtExcelSheet.Rows.Count; ++n) 
				{
					try
					{
						// A row whose invoice date GetDate turns into an empty string, or that
						// IsValidPeriodDate rejects, is skipped with no message and no insert.
						if (ClsCommon.GetDate(DtExcelSheet.Rows[n]["Invoice Date"].ToString())!="")
						{
							if (	ObjClsCommon.IsValidPeriodDate(DtExcelSheet.Rows[n]["Invoice Date"].ToString(), false))
							{
								Program.Fm.tsClientName.Text = "Reading Row No. : " + n.ToString();;
								Program.Fm.statusStrip1.Refresh();
								i = i + 1;
								// Looks up the commodity by exact name, so cCommId first holds a
								// tblcommoditymaster id, or an empty string when the name is new.
								cCommId	=	Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='"+ SqlText(DtExcelSheet.Rows[n]["Name of Commodity"].ToString())+"'");
								if (cCommId ==""	)
								{
									// New master ids count downward from the smallest existing id.
									// For example, a minimum of -3 gives -4. A minimum of 1, or an
									// empty table, gives 0, which is turned into -1.
									nMaxid	=	Con.ExecuteResult("Select  if(IFNULL(MIN(nRecID)-1,0)=0,-1,IFNULL(MIN(nRecID)-1,0))As Maxid  From  tblcommoditymaster");
									// Removes any row already holding the chosen id, so the insert
									// that follows cannot clash on nRecID.
									Con.ExecuteResult("Delete From  tblcommoditymaster Where  nRecID = " + nMaxid);
									Con.Execute("INSERT INTO  tblcommoditymaster ( nRecID ,cName,cCode) values ( '" + nMaxid + "','" + SqlText(DtExcelSheet.Rows[n]["Name of Commodity"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["HSN Code"].ToString()) + "')");
									cCommId = nMaxid;
								}
								// The tax rate is stored multiplied by 100, so a sheet rate of 5
								// is matched as 500. When a match is found, cCommId changes from
								// the master id to the tblcommoditydetails record id.
								DataTable myDt	=	Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo +" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod +"' and nReturnID="+Program.nReturnID +" and cCommID='" +cCommId +"' and cRate="+ ClsCommon.val(DtExcelSheet.Rows[n]["Rate of Tax"].ToString()) * 100 ,"Data");
								if (myDt.Rows.Count > 0)
								{
									cCommId	=	myDt.Rows[0]["nRecID"].ToString();
								}
								else
								{
									// A new commodity detail gets the next id after the current
									// maximum, or 1 when the table is empty. It is recorded with
									// transaction type 'Sale' and the row's goods type.
									nMaxid =	Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
									Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '"+nMaxid+"','"+Program.nCodeNo+"','"+Program.cFinYear+"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+cCommId +"','"+ClsCommon.val(DtExcelSheet.Rows[n]["Rate of Tax"].ToString()) * 100 +"','Sale','"+SqlText(DtExcelSheet.Rows[n]["Type of Goods"].ToString())+"')");	
									cCommId = nMaxid;
								}
								
								// A supplier matches only when both the name and the TIN agree for
								// this dealer code. When they do, nMaxid takes that supplier's id.
								myDt	=	Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+ Program.nCodeNo + " and cName='"+ SqlText(DtExcelSheet.Rows[n]["Name of Seller"].ToString()) +"' and cTIN='"+ SqlText(DtExcelSheet.Rows[n]["TIN of Selling Dealer"].ToString()) +"'","tblcustomer");
								if (myDt.Rows.Count > 0)
								{
									nMaxid	=	myDt.Rows[0]["nRecID"].ToString();
								}
								else
								{
									// A supplier whose TIN already exists under a different name
									// is added once as a new supplier, found again by its name
									// after that. Its TIN is left blank in the insert below, so
									// the same TIN is not stored twice.
									DataTable DT	=	Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+ Program.nCodeNo + "  and cTIN='"+ SqlText(DtExcelSheet.Rows[n]["TIN of Selling Dealer"].ToString()) +"'","tblcustomer");
									if (DT.Rows.Count > 0)
									{
										// Uses positional parameters to find an earlier blank-TIN
										// supplier with the same name. When one exists, its id is
										// reused instead of inserting another.
										DataTable dtName = Con.Execute("Select nRecID from tblcustomer where cType='SUPP' and nCodeNo=? and cName=? and cTIN=''", "tblcustomer", new object[] { Program.nCodeNo, DtExcelSheet.Rows[n]["Name of Seller"].ToString() });
										nMaxid = dtName.Rows.Count > 0 ? dtName.Rows[0]["nRecID"].ToString() : Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										if (dtName.Rows.Count == 0)
											Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(DtExcelSheet.Rows[n]["Name of Seller"].ToString()) + "','','" + SqlText(DtExcelSheet.Rows[n]["Building Name"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Building No"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Street"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Area"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["City"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["PINCode"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["District"].ToString()) + "','Individual','UTTAR PRADESH')");
									}
									else
									{
										// A TIN not yet on file creates a supplier that keeps the
										// TIN, with status 'Individual' and state 'UTTAR PRADESH',
										// like the blank-TIN branch.
										nMaxid	=	Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer(nRecID,nCodeNo,cType,cName,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cPIN,cDistrict,cStatus,cState) values ( '" + nMaxid + "','" + Program.nCodeNo + "','SUPP','" + SqlText(DtExcelSheet.Rows[n]["Name of Seller"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["TIN of Selling Dealer"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Building Name"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Building No"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Street"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["Area"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["City"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["PINCode"].ToString()) + "','" + SqlText(DtExcelSheet.Rows[n]["District"].ToString()) + "','Individual','UTTAR PRADESH')");
									}
								}
                                // Captures the supplier id before nMaxid is overwritten with the
                                // next purchase id.
                                cSuppId = nMaxid;
								// Purchase ids are the current maximum plus one, or 1 when
								// tblintpur is empty.
								nMaxid =	Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblintpur ");
								// Writes the purchase using the resolved commodity detail and
								// supplier ids. The rate is multiplied by 100, the taxable amount
								// is rounded to 2 decimals, nWTIncluded is fixed at 1 and nPURID
								// comes from GetQuarterID of the Purpose column. The invoice,
								// foreign order, transport and goods-received dates go through
								// GetDate, while the purchase order date is stored as text.
								Con.Execute("INSERT INTO  tblintpur  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cGoodsType , cPurType , nSuppID , cInvoiceNo , cInvoiceDate , nQty, nRate,nTaxableAmt,nWTIncluded ,cFormType,cCertificateNo,nSNO38,cUnit,nPURID,cPOrderNo,cPOrderDate,cFOrderNo,cFOrderDate,cNameAirport,cNameAirline,cTransDocuNo,cTransDocuDate,cGoodsDate) values ( '"+nMaxid+"',"+Program.nCodeNo+",'"+Program.cFinYear+"',"+Program.nPeriod+", "+Program.nReturnID+","+Program.nOfficeID+","+cCommId+" ,'"+SqlText(DtExcelSheet.Rows[n]["Type of Goods"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Type of Purchase"].ToString())+"',"+cSuppId+",'"+SqlText(DtExcelSheet.Rows[n]["Tax Invoice No"].ToString())+"','"+ClsCommon.GetDate(DtExcelSheet.Rows[n]["Invoice Date"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Measure/Quantity/Weight"].ToString())+"',"+ClsCommon.val(DtExcelSheet.Rows[n]["Rate of Tax"].ToString()) * 100+","+Math.Round(ClsCommon.val(DtExcelSheet.Rows[n]["Taxable Amount"].ToString()),2)+",1,'"+SqlText(DtExcelSheet.Rows[n]["Form Name"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Certificate Number"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Serial Number of Form 38"].ToString())+"','"+ ClsCommon.Txt(DtExcelSheet.Rows[n]["Units"].ToString()) +"','"+GetQuarterID(DtExcelSheet.Rows[n]["Purpose"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Purchase Order Number"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Purchase Order Date"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Order No of Foreign Buyer"].ToString())+"','"+ClsCommon.GetDate(DtExcelSheet.Rows[n]["Order Date of Foreign Buyer"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Name of The Airport,Seaport,Land Custom"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Name of Airline/Ship/Railway"].ToString())+"','"+SqlText(DtExcelSheet.Rows[n]["Transportation Document No"].ToString())+"','"+ClsCommon.GetDate(DtExcelSheet.Rows[n]["Transportation Document Date"].ToString())+"','"+ClsCommon.GetDate(DtExcelSheet.Rows[n]["Date of Goods Received if Purchase Ag# F Form"].ToString())+"')");
								
							}
						}
					}
					catch(Exception Exp)
					{
						// The first failing row stops the import. After an overwrite the old rows
						// come back and the rows inserted go; on an append the rows inserted stay.
						// The grid is not refreshed, and the status bar text is restored.
						Con.Execute("ROLLBACK");
						System.Windows.Forms.MessageBox.Show(Exp.Message.ToString(), "Error !!", MessageBoxButtons.OK, MessageBoxIcon.Error);
						Program.Fm.tsClientName.Text = cStatusText;
						Program.Fm.statusStrip1.Refresh();
						return;
					}
				}
				// Reached only when no row threw an exception. The inserts made since START
				// TRANSACTION become permanent here.
				Con.Execute("COMMIT");

				// The combos are refilled because the import may have added new commodities or
				// suppliers.
				FillCmbFromDatabase();
				FillGrid(TxtFrom.Text,TxtTo.Text);
				SetButton(false,0);
				// Reports how many rows passed the date checks. Zero means every row was skipped.
				if (i > 0)
					System.Windows.Forms.MessageBox.Show(i.ToString() + " Record Import Successfully", "UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
				else
					System.Windows.Forms.MessageBox.Show("No Record found for import", "UP VAT", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
			}
			// Restores the status bar when the loop finishes or the file dialog is cancelled. The
			// early returns above this line leave it as it is.
			Program.Fm.tsClientName.Text = cStatusText;
		}

        /// <summary>
        /// Chooses between two commodity screens. From 2010 onward, existing detail rows whose
        /// cCommId lies above 0 and at most 2756 open the mapping form. Otherwise, and for earlier
        /// years, the commodity detail form opens on this form's commodity combo.
        /// </summary>
        private void CmdDetail_Click_1(System.Object sender, System.EventArgs e)
		{
            System.Data.DataTable MyDt = new System.Data.DataTable();
            DbConnection cn = new DbConnection();
            if (ClsCommon.val(Program.cFinYear) >= 2010)
            {
                MyDt = cn.Execute("Select TBL.cCommId as `Comm` from tblcommoditydetails as TBL left join  tblcommoditymaster as MAS On TBL.cCommID=MAS.nRecID Where  TBL.nCodeNo=" + Program.nCodeNo + " and TBL.nFinYear='" + Program.cFinYear + "' and TBL.nPeriod =" + Program.nPeriod + " and TBL.nReturnID=" + Program.nReturnID + " and ( TBL.cCommId > 0 and TBL.cCommId <=2756) order By TBL.nRecid", "DATA");
                if (MyDt.Rows.Count > 0)
                {
                    FrmCommdityMapping Obj = new FrmCommdityMapping();
                    Obj.MdiParent = Program.Fm;
                    // Calls ClsCommon.CloseAllForm with the new mapping form before it is shown as
                    // an MDI child.
                    ClsCommon.CloseAllForm(Obj);
                    Obj.Show();
                }
                else
                {
                    FrmCommodityDetail ObjCommodityDetail = new FrmCommodityDetail(CmbNameOfCommodity);
                    ObjCommodityDetail.MdiParent = Program.Fm;
                    ObjCommodityDetail.Show();
                    // Show does not wait for the detail form to close, so the combo refill runs
                    // right away and not after the user's edits.
                    FillCmbFromDatabase();
                }
            }
            else
            {
                // Years before 2010 always open the commodity detail form, without the range
                // query.
                FrmCommodityDetail ObjCommodityDetail = new FrmCommodityDetail(CmbNameOfCommodity);
                ObjCommodityDetail.MdiParent = Program.Fm;
                ObjCommodityDetail.Show();
                FillCmbFromDatabase();
            }
		}
		
		/// <summary>
		/// Changing the goods type re-evaluates whether a tax rate may be chosen.
		/// </summary>
		private void CmbTypeofGoods_SelectedIndexChanged(System.Object	sender,	System.EventArgs e)
		{
			RateEnabled();
		}

		/// <summary>
		/// Changing the sale type goes through the same check as the goods type.
		/// </summary>
		private void CmbSaleType_SelectedIndexChanged(System.Object	sender,	System.EventArgs e)
		{
			RateEnabled();
		}

		/// <summary>
		/// Enables the rate combo only for interstate trade sales of VAT or Non VAT goods. Any
		/// other combination disables it and clears its selection, so a stale rate cannot remain.
		/// </summary>
		private void RateEnabled()
		{
			if ((CmbSaleType.Text ==	"In The Course Of Interstate Trade Or Commerce")	&&	(CmbTypeofGoods.Text	==	"VAT"||CmbTypeofGoods.Text	==	"Non VAT"))
			{
				CmbRateofTax.Enabled =	true;
			} 
			else 
			{
				CmbRateofTax.Enabled =	false;
				ClsCommon.ClearSelection(CmbRateofTax);
			}
		}
		
		/// <summary>
		/// Validates the invoice date when focus leaves the box, then uses it to fill an empty
		/// purchase order date.
		/// </summary>
		private void TxtInvoiceDate_Leave(System.Object sender, EventArgs e)
		{
			ClsCommon ObjClsCommon = new ClsCommon();
			// The period check runs only when the Opt_ISBE entry in tblListFill reads "True". An
			// invalid date sends focus back to the box.
			if 	(Con.ExecuteResult ("Select cName from tblListFill where cType ='Opt_ISBE'") == "True"){
				if	( ! ObjClsCommon.IsValidPeriodDate(TxtInvoiceDate.Text))
				{
					TxtInvoiceDate.Focus();
				}
			}
			if (TxtPurOrderDate.Text ==	"")
			{
				// The copy happens even when the date just failed validation, because this check
				// does not depend on the result above.
				TxtPurOrderDate.Text =	Convert.ToString(TxtInvoiceDate.Text+"");
			}
		}

	    /// <summary>
	    /// Replaces the current period's data with copies of the latest return of every earlier
	    /// period in the year, across four tables. The work runs without a transaction.
	    /// </summary>
	    private void CmdImportP_Click(object sender, EventArgs e)
	    {
            DbConnection cn = new DbConnection();
            System.Data.DataTable Dt;
            System.Data.DataTable myDt = new System.Data.DataTable();
            string cCond = "";
            // Any answer other than "No" continues, so closing the box without choosing also goes
            // ahead.
            if (System.Windows.Forms.MessageBox.Show("Are you sure do you want overwrite existing Data?", "Warning", MessageBoxButtons.YesNo,MessageBoxIcon.Question).ToString().ToUpper() == "NO") return;   
            // Takes, for each period below 17, the highest return id. When there are none, the
            // method returns without deleting anything.
            Dt = cn.Execute("select nPeriod, max(nReturnID) from tblreturnperiod Where nCodeno =" + Program.nCodeNo + " and nFinYear ='" +Program.cFinYear+"' and nPeriod<17 group by nCodeNo,nFinYear,nPeriod","DTP");
            if (Dt.Rows.Count == 0) return;
            for (int i = 0; i < Dt.Rows.Count; i++)
            {
                // Builds an OR list. For example, periods 1 (return 2) and 2 (return 1) give "
                // and( (nPeriod=1 and nReturnID=2) Or  (nPeriod=2 and nReturnID=1))".
                cCond = cCond +(cCond == "" ? "": " Or ") +" (nPeriod="+ Dt.Rows[i][0] +" and nReturnID="+ Dt.Rows[i][1] + ")";
            }
            cCond = " and(" + cCond + ")";

            // The source rows are read before the delete below, so when the current period and
            // return are among them, their rows are copied back too.
            myDt = cn.Execute("Select * From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + cCond, "DATA");
            cn.Execute("Delete  From tblintpur Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID);
            for (int r = 0; r < myDt.Rows.Count; r++)
            {
                // Each copied purchase gets a fresh id, the current maximum plus one, read again
                // before every insert.
                int cRecID = Convert.ToInt32(cn.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblintpur"));
                // The commodity id is resolved through CheckComm using the source row's period and
                // return id. nPeriod and nReturnID must fit in Int16, or the conversion throws.
                int cCommID = ClsCommon.CheckComm((int)Convert.ToInt32(myDt.Rows[r]["nCommID"]), (int)Convert.ToInt16(myDt.Rows[r]["nPeriod"]), (int)Convert.ToInt16(myDt.Rows[r]["nReturnID"]), cn);
                cn.Execute("insert into  tblintpur  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nCommID  , cGoodsType ,cPurType,nSuppID , cInvoiceNo ,cInvoiceDate, nQty,nRate,nTaxableAmt ,nWTIncluded,cUnit,cFormType,cCertificateNo,nSNO38,nPURID,cPOrderNo,cPOrderDate,cFOrderNo,cFOrderDate,cNameAirport,cNameAirline,cTransDocuNo,cTransDocuDate,cGoodsDate,cRecoIDFrom,cRecoIDTo,cRecoIDE,cRecoIDC) values ( '" + cRecID + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + SqlText(myDt.Rows[r]["cGoodsType"]) + "','" + SqlText(myDt.Rows[r]["cPurType"]) + "','" + SqlText(myDt.Rows[r]["nSuppID"]) + "','" + SqlText(myDt.Rows[r]["cInvoiceNo"]) + "','" + SqlText(myDt.Rows[r]["cInvoiceDate"]) + "','" + SqlText(myDt.Rows[r]["nQty"]) + "','" + SqlText(myDt.Rows[r]["nRate"]) + "','" + SqlText(myDt.Rows[r]["nTaxableAmt"]) + "','" + SqlText(myDt.Rows[r]["nWTIncluded"]) + "','" + SqlText(myDt.Rows[r]["cUnit"]) + "','" + SqlText(myDt.Rows[r]["cFormType"]) + "','" + SqlText(myDt.Rows[r]["cCertificateNo"]) + "','" + SqlText(myDt.Rows[r]["nSNO38"]) + "','" + SqlText(myDt.Rows[r]["nPURID"]) + "','" + SqlText(myDt.Rows[r]["cPOrderNo"]) + "','" + SqlText(myDt.Rows[r]["cPOrderDate"]) + "','" + SqlText(myDt.Rows[r]["cFOrderNo"]) + "','" + SqlText(myDt.Rows[r]["cFOrderDate"]) + "','" + SqlText(myDt.Rows[r]["cNameAirport"]) + "','" + SqlText(myDt.Rows[r]["cNameAirline"]) + "','" + SqlText(myDt.Rows[r]["cTransDocuNo"]) + "','" + SqlText(myDt.Rows[r]["cTransDocuDate"]) + "','" + SqlText(myDt.Rows[r]["cGoodsDate"]) + "','" + SqlText(myDt.Rows[r]["cRecoIDFrom"]) + "','" + SqlText(myDt.Rows[r]["cRecoIDTo"]) + "','" + SqlText(myDt.Rows[r]["cRecoIDE"]) + "','" + SqlText(myDt.Rows[r]["cRecoIDC"]) + "')");
            }
            // Exported-commodity rows keep their source nRecID and are written with the current
            // period, return and office.
            myDt = cn.Execute("Select * From TblStateComExported Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + cCond, "DATA");
            cn.Execute("Delete  From TblStateComExported Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID);
            for (int r = 0; r < myDt.Rows.Count; r++)
            {
                cn.Execute("insert into  TblStateComExported  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,cFormType,nSallerID,cTIN,cBldName,cBldNo,cStreet,cArea,cCity,cDistrict,cState,cCountry) values ( '" + SqlText(myDt.Rows[r]["nRecID"]) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(myDt.Rows[r]["cFormType"]) + "','" + SqlText(myDt.Rows[r]["nSallerID"]) + "','" + SqlText(myDt.Rows[r]["cTIN"]) + "','" + SqlText(myDt.Rows[r]["cBldName"]) + "','" + SqlText(myDt.Rows[r]["cBldNo"]) + "','" + SqlText(myDt.Rows[r]["cStreet"]) + "','" + SqlText(myDt.Rows[r]["cArea"]) + "','" + SqlText(myDt.Rows[r]["cCity"]) + "','" + SqlText(myDt.Rows[r]["cDistrict"]) + "','" + SqlText(myDt.Rows[r]["cState"]) + "','" + SqlText(myDt.Rows[r]["cCountry"]) + "')");
            }
            myDt = cn.Execute("Select * From TblExporteCommDetail Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + cCond, "DATA");
            cn.Execute("Delete  From TblExporteCommDetail Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID);
            for (int r = 0; r < myDt.Rows.Count; r++)
            {
                // Commodity ids in the export detail go through CheckComm in the same way as the
                // purchases, while nRecID is kept from the source row.
                int cCommID = ClsCommon.CheckComm((int)Convert.ToInt32(myDt.Rows[r]["nCommID"]), (int)Convert.ToInt16(myDt.Rows[r]["nPeriod"]), (int)Convert.ToInt16(myDt.Rows[r]["nReturnID"]), cn);
                cn.Execute("insert into  TblExporteCommDetail  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,nSallerID,cTIN,nCommID,cMesQtyWe,cUnitExpCom,nAmount) values ( '" + SqlText(myDt.Rows[r]["nRecID"]) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(myDt.Rows[r]["nSallerID"]) + "','" + SqlText(myDt.Rows[r]["cTIN"]) + "','" + cCommID + "','" + SqlText(myDt.Rows[r]["cMesQtyWe"]) + "','" + SqlText(myDt.Rows[r]["cUnitExpCom"]) + "','" + SqlText(myDt.Rows[r]["nAmount"]) + "')");
            }
            // C-form rows are copied like the exported rows, keeping nRecID and changing only the
            // period, return and office.
            myDt = cn.Execute("Select * From TblCFormAgE1E2 Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' " + cCond, "DATA");
            cn.Execute("Delete  From TblCFormAgE1E2 Where nCodeNo= '" + Program.nCodeNo + "' and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID=" + Program.nReturnID);
            for (int r = 0; r < myDt.Rows.Count; r++)
            {
                cn.Execute("insert into  TblCFormAgE1E2  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, nOfficeID,nSallerID,cTIN,cSlNoofCFornRec,cDate,cSateName,nStatusTaxLiID) values ( '" + SqlText(myDt.Rows[r]["nRecID"]) + "','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "'," + Program.nOfficeID + ",'" + SqlText(myDt.Rows[r]["nSallerID"]) + "','" + SqlText(myDt.Rows[r]["cTIN"]) + "','" + SqlText(myDt.Rows[r]["cSlNoofCFornRec"]) + "','" + SqlText(myDt.Rows[r]["cDate"]) + "','" + SqlText(myDt.Rows[r]["cSateName"]) + "','" + SqlText(myDt.Rows[r]["nStatusTaxLiID"]) + "')");
            }
            // Refreshes the combos and the grid so that the copied rows appear.
            FillCmbFromDatabase();
            FillGrid(TxtFrom.Text,TxtTo.Text);
	    }

	    /// <summary>
	    /// Prints the purchase grid through ClsCommon.PrintReport under the title "InterState
	    /// Purchase Register".
	    /// </summary>
	    private void CmdReport_Click(object sender, EventArgs e)
	    {
            ClsCommon.PrintReport(Con, GrdDetailInPurchase, "InterState Purchase Register", true, true, true);
	    }
    }

  
}
