/*
 * Imports interstate sale rows from an Excel workbook that the user picks into
 * tblinterstatedetails for the current return, which the static Program fields nCodeNo, cFinYear,
 * nReturnID, nOfficeID and nPeriod identify. The one click handler reads the "Interstate Sales"
 * sheet and, when the return already has rows, asks whether to overwrite, append or stop. It then
 * walks the sheet row by row. For each row with an in-period invoice date it resolves the
 * commodity, and for each sale-rate column holding a value it finds or creates a commodity-detail
 * row and a customer row, then inserts one interstate record. The class-level nMaxid holds each
 * generated id in turn, and the main window's status label shows progress and is restored at the
 * end.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.OleDb;

namespace CYLAVIK.Forms
{
	public partial class FrmDetailOfInterstateSale : System.Windows.Forms.Form
	{

		#region Excel_Upload
		/// <summary>
		/// Handler for the import button. All work runs on the UI thread, one database call at a
		/// time. It ends either with COMMIT after the whole loop or with ROLLBACK and an early
		/// return on the first exception, so the combos, totals and grid are refreshed only when no
		/// exception was thrown.
		/// </summary>
		private void CmdBusyImport_Click(object sender, System.EventArgs e)
		{
			// An instance is created only for IsValidPeriodDate; GetDate, val, Txt and
			// AddCommodity are called on ClsCommon itself.
			ClsCommon Cls=new ClsCommon();

			string cFile="";
			// Carries the commodity-detail id from the find-or-create step into the interstate
			// insert of the same rate block; every block sets it again before using it.
			string cCommDetailId="";
			// Holds the commodity master id for the current sheet row; all rate blocks of that row
			// share it.
			string cCommID="";
			// Receives the customer id from nMaxid before nMaxid is reused for the interstate id.
			string cSuppID="";
			// Holds the DialogResult name as text, so the tests below compare it with "Yes" and
			// "Cancel".
			string cMessage="";
			// The status label text is saved before the loop replaces it with progress, and each
			// exit after that point writes it back.
			string cClient=Program.Fm.tsClientName.Text;

			// Clearing the name first matters because the ShowDialog result is not checked. If the
			// user cancels, FileName stays empty and the cFile test below ends the handler,
			// whereas a name left from an earlier pick would be imported again.
			openFileDialog1.FileName="";
			// Only .xls workbooks are listed in the picker.
			openFileDialog1.Filter="Excel Files |*.xls";
			openFileDialog1.ShowDialog();
			cFile=openFileDialog1.FileName;
			// An empty name, from a cancelled dialog, skips straight to the status restore at the
			// end, which leaves the label unchanged.
			if (cFile!="")
			{
				// Repaints the form now that the dialog has closed, since the long import that
				// follows runs on the UI thread and leaves no chance to paint until it returns.
				this.Refresh();
				DataTable dtImport;
				// Reads the "Interstate Sales" sheet with a filter that drops rows whose commodity
				// name, goods type or purchaser name is empty, so the loop never sees them. The
				// back-quoted names are sheet column headers and must match the workbook headings.
				dtImport=Con.OpenExcelSheet(cFile,"Interstate Sales","where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Purchaser`<>''");
				
				if (dtImport==null)
				{
					// A null table ends the handler with no message of its own; the status label
					// has not been changed yet, so nothing needs restoring.
					return;
				}

				// When the filter leaves no rows, a message is shown and control falls through to
				// the status restore at the end without touching the database.
				if (dtImport.Rows.Count==0)
				{
					MessageBox.Show("No Record found for import!","UP VAT",MessageBoxButtons.OK,MessageBoxIcon.Asterisk);
				}
				else
				{
					DataTable dtCommodityDetails;
					DataTable dtSupplier;
					DataTable dtRecordExist;
					// Counts inserted interstate records, not sheet rows: a row with values in
					// both "sale 1%" and "sale 5%" adds 2.
					int nTotalImport=0;

					// Checks whether the current return already holds interstate rows. The same
					// five Program values scope the delete below and every insert, so overwrite
					// and append act on the same set of rows.
					dtRecordExist=Con.Execute("select * from tblinterstatedetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nReturnID=" + Program.nReturnID +" and nOfficeID=" + Program.nOfficeID +" and nPeriod=" + Program.nPeriod,"Data");
					if (dtRecordExist.Rows.Count > 0)
						{
							// Yes deletes this return's existing rows before the import, No keeps
							// them and appends the new ones, and Cancel leaves the handler before
							// anything is written.
							cMessage=(MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process.", "UP VAT", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question)).ToString();
							if (cMessage=="Yes")
							{
								// The transaction is opened before the delete on the overwrite
								// path. The catch below sends ROLLBACK, and the end of the loop
								// sends COMMIT.
								Con.Execute("START TRANSACTION");
								// The delete uses exactly the keys of the existence check above,
								// so only rows of this code, year, return, office and period are
								// removed.
								Con.Execute("delete from tblinterstatedetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nReturnID=" + Program.nReturnID +" and nOfficeID=" + Program.nOfficeID +" and nPeriod=" + Program.nPeriod,"Data");
							}
							else if (cMessage=="Cancel")
							{
								// Cancel returns before the status text has been changed, so no
								// restore is needed here.
								return;
							}
						}

					// Rows are read in sheet order. i is zero-based, so the first data row shows
					// as "Reading Row No. : 0".
					for (int i=0; i < dtImport.Rows.Count; i++)
					{

						// The try covers one row, but the catch returns from the whole handler, so
						// the first failing row ends the import and later rows are never read.
						try
						{
							
							// A row whose invoice date GetDate turns into an empty string is
							// skipped with no message and is not counted.
							if (ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) !="")
							{

								// The converted date must also pass IsValidPeriodDate; rows that
								// fail it are skipped in the same silent way.
								if (Cls.IsValidPeriodDate(ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()),false))
								{
									// Progress goes into the main window's status label. Refresh
									// on the strip repaints it at once, because the loop never
									// lets the message queue run.
									Program.Fm.tsClientName.Text="Reading Row No. : " + i.ToString();
									Program.Fm.statusStrip1.Refresh();

									DataRow dr;
									// dr refers to the same row as dtImport.Rows[i]; the rate
									// tests go through dr, while the values inside each block are
									// read through the index.
									dr=dtImport.Rows[i];

									// The commodity is looked up by exact name. When the result is
									// null or empty, AddCommodity creates a master entry and its
									// id is used, so every rate block of this row has a commodity
									// id.
									cCommID=Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='" + SqlText(dtImport.Rows[i]["Name of Commodity"].ToString()) +"'");
									if (string.IsNullOrEmpty(cCommID))
										cCommID = ClsCommon.AddCommodity(Con, dtImport.Rows[i]["Name of Commodity"].ToString());
									#region 1%

									// The 1% block runs only when "sale 1%" has text. Any
									// non-empty text counts here, and ClsCommon.val converts it to
									// a number later.
									if (dr["sale 1%"].ToString() !="")
									{
										// Looks for a commodity-detail row for this commodity at
										// rate 1 within the current code, year, period and return;
										// if several match, the first is used.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 1,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											// An existing detail row is reused, so many sheet rows
											// with the same commodity and rate share one detail
											// id.
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											// The new id is the table maximum plus one, or 1 for
											// an empty table: with ids up to 41, the new row gets
											// 42.
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											// The new detail row is marked 'Sale' and takes its
											// goods type from this sheet row. A later row with the
											// same commodity and rate reuses it, whatever goods
											// type that row has.
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 1 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// The purchaser is matched on type 'CUST', code, name and
										// TIN together, so the same name with another TIN gives a
										// separate customer.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											// An existing customer's id goes into nMaxid, the same
											// place the insert branch leaves a new id, so the next
											// step reads one variable for both cases.
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											// A new customer gets its id the same max-plus-one way
											// and is stored as 'Individual' with a fixed state
											// value.
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is copied out here because the next call
										// overwrites nMaxid with the interstate id.
										cSuppID=nMaxid;

										// IFNULL(MAX(nRecID)+1,1) yields the same as the form
										// above: 1 for an empty table, otherwise one past the
										// highest id.
										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// One interstate record for rate 1. The gross amount is
										// "sale 1%" rounded to two places (1234.567 becomes
										// 1234.57), charges come from "Non Taxable Charges", nRate
										// is 1, nWTIncluded is fixed at 1, and nCSTCollected takes
										// "Tax1%".
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 1%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges"].ToString()),2) +"," + 1 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax1%"].ToString()) +"')");
										// The count rises only after the insert returns; if the
										// insert throws, control goes to the catch and the count
										// is not used.
										nTotalImport++;
									}
									#endregion

									#region 2%
								    // Same steps as the 1% block for rate 2, with charges from
								    // "Non Taxable Charges1" and tax from "Tax2%".
								    if (dr["sale 2%"].ToString() !="")
									{
										// cRate 2 keeps this commodity's 2% detail apart from its
										// 1% detail, so a row filled at both rates links to two
										// detail ids.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 2,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											// Same max-plus-one id as for the 1% detail; by now
											// the 1% block of this row may already have raised the
											// maximum.
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 2 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// The purchaser query repeats for each rate; when an
										// earlier block of this row created the customer, this one
										// finds it and reuses its id.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// Must be set before the next line reuses nMaxid for the
										// interstate id.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// The invoice fields match the other rates; only the
										// amount, charges, rate and tax columns change, and here
										// the tax value passes through ClsCommon.val rather than
										// Txt.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 2%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges1"].ToString()),2) +"," + 2 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.val(dtImport.Rows[i]["Tax2%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 3%
									// Rate 3 reads "sale 3%", with charges from "Non Taxable
									// Charges (b)" and tax from "Tax 3%", whose header has a space
									// that the 1% and 2% tax headers lack.
									if (dr["sale 3%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 3 for the same
										// commodity and return.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 3,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 3 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved again by name and TIN, as in the
										// earlier blocks.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is saved before nMaxid takes the
										// interstate id.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 3% record with nRate 3.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 3%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges (b)"].ToString()),2) +"," + 3 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 3%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 4%
									// Rate 4 reads "sale 4%", with charges from "Non Taxable
									// Charges2" and tax from "Tax 4%".
									if (dr["sale 4%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 4.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 4,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 4 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 										

										// Purchaser resolved by name and TIN once more for this
										// rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 4% record with nRate 4.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 4%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges2"].ToString()),2) +"," + 4 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 4%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 4.50%
									// The 4.50 rate is read from "sale 4#50%", whose key uses '#'
									// where the region title has a decimal point; charges come
									// from "Non Taxable Charges3" and tax from "Tax 4#50%".
									if (dr["sale 4#50%"].ToString() !="")
									{
										// The rate 4.5 is written into the SQL text as a number,
										// so the detail is matched on cRate 4.5 and a new one is
										// stored with that value.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 4.5,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 4.5 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the record with nRate 4.5 and the amount rounded
										// to two places.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 4#50%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges3"].ToString()),2) +"," + 4.5 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 4#50%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 5%
									// Rate 5 reads "sale 5%", with charges from "Non Taxable
									// Charges4" and tax from "Tax 5%".
									if (dr["sale 5%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 5.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 5,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 5 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 5% record with nRate 5.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 5%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges4"].ToString()),2) +"," + 5 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 5%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 10%
									// The 10% header is "sale10%", with no space before the
									// number; charges come from "Non Taxable Charges5" and tax
									// from "Tax 10%".
									if (dr["sale10%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 10.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 10,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 10 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 10% record with nRate 10.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale10%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges5"].ToString()),2) +"," + 10 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 10%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 12.50%
									// The 12.50 rate reads "sale 12#50%", with charges from "Non
									// Taxable Charges6" and tax from "Tax 12#50%".
									if (dr["sale 12#50%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 12.5.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 12.5,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 12.5 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the record with nRate 12.5.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 12#50%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges6"].ToString()),2) +"," + 12.5 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 12#50%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 13.50%
									// The 13.50 rate reads "sale 13#50%", with charges from "Non
									// Taxable Charges7" and tax from "Tax 13#50%".
									if (dr["sale 13#50%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 13.5.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 13.5,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 13.5 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the record with nRate 13.5.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 13#50%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges7"].ToString()),2) +"," + 13.5 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 13#50%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 20%
									// Rate 20 reads "sale 20%", with charges from "Non Taxable
									// Charges9" and tax from "Tax 20%"; this handler reads no
									// column named "Non Taxable Charges8".
									if (dr["sale 20%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 20.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 20,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 20 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 20% record with nRate 20.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 20%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges9"].ToString()),2) +"," + 20 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 20%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 21%
									// Rate 21 reads "sale 21%", with charges from "Non Taxable
									// Charges10" and tax from "Tax 21%".
									if (dr["sale 21%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 21.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 21,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 21 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the 21% record with nRate 21.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 21%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges10"].ToString()),2) +"," + 21 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Tax 21%"].ToString()) +"')");
										nTotalImport++;
									}
									#endregion

									#region 32.50%
									// The last rate, 32.50, reads "sale 32#50%", with charges from
									// "Non Taxable Charges11" and tax from "Tax 32#50%".
									if (dr["sale 32#50%"].ToString() !="")
									{
										// The detail lookup is keyed on cRate 32.5.
										dtCommodityDetails=Con.Execute("select * from tblcommoditydetails where nCodeNo=" + Program.nCodeNo +" and nFinYear=" + Program.cFinYear +" and nPeriod='" + Program.nPeriod +"' and nReturnID=" + Program.nReturnID +" and cCommID='" + cCommID +"' and cRate=" + 32.5,"Data");
										if (dtCommodityDetails.Rows.Count > 0)
										{
											cCommDetailId=dtCommodityDetails.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
											Con.Execute("insert into  tblcommoditydetails  ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType) values ( '" + nMaxid +"','" + Program.nCodeNo + "','" + Program.cFinYear + "','" + Program.nPeriod + "','" + Program.nReturnID + "','" + cCommID + "','" + 32.5 +"','Sale','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"')");
											cCommDetailId=nMaxid;
										} 

										// Purchaser resolved by name and TIN for this rate.
										dtSupplier=Con.Execute("Select *  from tblcustomer where cType ='CUST' and nCodeNo = " + Program.nCodeNo +" and cName='" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"' and cTIN='" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"'" ,"tblcustomer");
										if (dtSupplier.Rows.Count > 0)
										{
											nMaxid= dtSupplier.Rows[0]["nRecID"].ToString();
										}
										else
										{
											nMaxid=Con.ExecuteResult("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
											Con.Execute("insert into  tblcustomer  (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values ( '" + nMaxid +"','" + Program.nCodeNo + "','CUST','" + SqlText(dtImport.Rows[i]["Name of Purchaser"].ToString()) +"','" + SqlText(dtImport.Rows[i]["TIN of Purchaser"].ToString()) +"','Individual','UTTAR PRADESH')");
										}
										// The customer id is kept before nMaxid is reused.
										cSuppID=nMaxid;

										nMaxid=Con.ExecuteResult("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblinterstatedetails ");
										// Inserts the record with nRate 32.5; like the 2% block,
										// the tax value passes through ClsCommon.val.
										Con.Execute("INSERT INTO  tblinterstatedetails  ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID ,cSaleType, cGoodsType , cDealerType , nSuppID , cInvoiceNo , cInvoiceDate , cQty,nPrintdForm , nGAmount , nNonTaxCharge , nRate , nWTIncluded,cCertificateNo,cUnit,nCSTCollected) values ( '" + nMaxid + "'," + Program.nCodeNo + ",'" + Program.cFinYear + "'," + Program.nPeriod + ", " + Program.nReturnID + "," + Program.nOfficeID + " ," + cCommDetailId + ",'" + SqlText(dtImport.Rows[i]["Type of Sale"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Goods"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Type of Dealer"].ToString()) +"'," + cSuppID + ",'" + SqlText(dtImport.Rows[i]["Tax Invoice Number"].ToString()) +"','" + ClsCommon.GetDate(dtImport.Rows[i]["Invoice Date"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Measure /Quantity/Weight"].ToString()) +"','" + SqlText(dtImport.Rows[i]["Print No of Form"].ToString()) +"'," + Math.Round(ClsCommon.val(dtImport.Rows[i]["sale 32#50%"].ToString()),2) +"," + Math.Round(ClsCommon.val(dtImport.Rows[i]["Non Taxable Charges11"].ToString()),2) +"," + 32.5 +",1,'" + SqlText(dtImport.Rows[i]["Certificate Number of Form 21"].ToString()) +"','" + ClsCommon.Txt(dtImport.Rows[i]["Units"].ToString()) +"','" + ClsCommon.val(dtImport.Rows[i]["Tax 32#50%"].ToString()) +"')");
										// After this block the loop moves to the next sheet row,
										// and every rate column of that row is checked again from
										// 1%.
										nTotalImport++;
									}
									#endregion																
								}
							}
						}
						catch (Exception e1)
						{
							// ROLLBACK is sent for an exception from any row, whichever answer was
							// given at the prompt.
							Con.Execute("ROLLBACK");
						    // Shows the exception text; after this the status text is restored and
						    // the handler returns without refreshing the form.
						    MessageBox.Show(e1.Message.ToString(),"Error !!",MessageBoxButtons.OK,MessageBoxIcon.Error);
							// The saved status text goes back before the early return, since the
							// end-of-method restore is not reached on this path.
							Program.Fm.tsClientName.Text= cClient;
							return;
						}
					}
					// COMMIT is reached only when every row got through without an exception, and
					// it is sent after overwrite and append alike.
					Con.Execute("COMMIT");
					// The refresh runs after COMMIT, so it reads the stored rows; FillGrid takes
					// the range typed in TxtFrom and TxtTo.
					FillCmbFromDatabase();
					Calculation();
					FillGrid(TxtFrom.Text,TxtTo.Text);
					SetButton(false,0);
					// When every row was skipped by the date checks, nTotalImport stays 0 and the
					// no-record message shows; on the overwrite path the delete has already been
					// committed by then.
					if (nTotalImport > 0)
						MessageBox.Show(nTotalImport.ToString() + " Record Import Successfully", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					else
						MessageBox.Show("No Record found for import", "UP VAT", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				}
			}
			// Puts back the status text saved at the start; the no-record, cancelled-file, success
			// and no-import paths all end here.
			Program.Fm.tsClientName.Text= cClient;
		}
		#endregion
	}
}
