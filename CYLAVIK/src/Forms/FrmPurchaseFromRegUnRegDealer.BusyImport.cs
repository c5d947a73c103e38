/*
 * Imports purchase rows from the Purchase Within State sheet of a chosen .xls workbook into
 * tblpurreg under the current Program.nCodeNo, cFinYear, nReturnID, nOfficeID and nPeriod. It
 * first doubles quotes in the sheet's text cells and asks the user whether existing rows for those
 * keys are deleted, appended to or left alone. It then walks each sheet row with an in-period
 * invoice date, resolving or creating the commodity once per row. Each of eighteen purchase-amount
 * columns that holds a value then resolves or creates a tblcommoditydetails row and a SUPP
 * tblcustomer row, and inserts one tblpurreg record; the columns cover base rates 1, 4, 12.5, 20,
 * 21 and 32.5, each with additional rate 0, 0.5 or 1. New keys come from highest-nRecID-plus-one
 * queries, and the nMaxid field carries each key from query to insert in a fixed order. The run
 * ends either with COMMIT and a form refresh, or at the first exception with ROLLBACK and an error
 * box.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Diagnostics;
using Xceed.SmartUI ;
namespace CYLAVIK.Forms
{
	public partial class FrmPurchaseFromRegUnRegDealer:System.Windows.Forms.Form
	{
		#region Events
		/// <summary>
		/// Runs the whole import on the UI thread in one pass: choose the workbook, read and escape
		/// its rows, settle overwrite, append or abort with the user, then walk the rows and insert
		/// purchase records, counting them in Rec. The first exception raised for any row ends the
		/// import there. On success COMMIT is sent and the form's combo, list and buttons are
		/// refreshed before the count is reported.
		/// </summary>
		private void CmdBusyImport_Click(object sender, System.EventArgs e)
		{
			// ClsCommon is instantiated only because IsValidPeriodDate is called on an instance;
			// GetDate, val, Txt and AddCommodity are all called on the class itself.
			ClsCommon Com=new ClsCommon();
			string cFileName="";
			// Commodity master ID for the current sheet row; it is resolved once per row and
			// shared by all eighteen purchase-column blocks of that row.
			string CommID="";
			// Supplier ID for the block being processed, copied out of nMaxid before nMaxid is
			// reused for the purchase record ID.
			string CustID="";
			// Reused for the result of the commodity-detail lookup and then of the supplier lookup
			// in every block; the empty table built here is never read before being replaced.
			System.Data.DataTable Dt=new System.Data.DataTable (); 
			// Holds the DialogResult name as text, so the branches below compare against Yes and
			// Cancel, and No falls through to append.
			string cResult="";
			// ID of the tblcommoditydetails row for the current rate pair; it is this detail ID,
			// not CommID, that goes into the nCommID column of tblpurreg.
			string cCommDetailID="";
			
			// Status-bar text captured so it can be put back after the import. It is restored on
			// the error path and at the very end. The early returns for a null sheet, an empty
			// sheet and Cancel leave without restoring it, and this method has assigned nothing to
			// it by then.
			string cSavedStatusText=Program.Fm.tsClientName.Text;
			// Clearing FileName first makes a cancelled dialog leave an empty name, which is the
			// only cancellation test used, since the ShowDialog result is discarded.
			this.openFileDialog1.FileName="";
			// Only files matching *.xls are listed in the dialog.
			this.openFileDialog1.Filter="Excel Files |*.xls";
			this.openFileDialog1.ShowDialog (); 
			cFileName=this.openFileDialog1 .FileName;
			
			// An empty name means nothing was chosen; the whole import is skipped and only the
			// status text is restored at the end.
			if(cFileName!="")
			{
				// Repaints the form after the dialog closes, before the blocking sheet read and
				// row loop run on the UI thread.
				this.Refresh();
				// Reads the sheet named Purchase Within State with a row filter written in
				// backtick-quoted column names. Only rows whose commodity name, type of goods and
				// seller name are all filled in come back, so later code never meets a blank
				// commodity or seller name.
				System.Data.DataTable DtExcel=Con.OpenExcelSheet(cFileName,"Purchase Within State"," where `name of commodity`<>'' and `Type of Goods`<>'' and `Name of Seller`<>''");
				// A null table ends the import at once, with no message from this method and no
				// status restore.
				if(DtExcel==null)return;
				// A readable sheet with no qualifying rows gets an information box and ends before
				// any database query.
				if(DtExcel.Rows.Count==0)
				{
					System.Windows.Forms.MessageBox .Show ("No Record found for import!","UP VAT",MessageBoxButtons.OK ,MessageBoxIcon.Information );
					return;
				}
				// Doubles every single quote in text cells before any SQL is built, because sheet
				// values are later spliced between single quotes in query strings. A seller name
				// such as A's Store becomes A''s Store, which the database stores as A's Store.
				// Each cell is escaped exactly once here; escaping the same values again would
				// store doubled quotes.
				foreach(System.Data.DataRow ExcelRow in DtExcel.Rows)
				{
					foreach(System.Data.DataColumn ExcelCol in DtExcel.Columns)
					{
						// Only cells held as strings are touched; numeric, date and DBNull cells
						// pass unchanged, so amount and tax columns read as numbers keep their
						// numeric form.
						if(ExcelRow[ExcelCol] is string)
							ExcelRow[ExcelCol]=ExcelRow[ExcelCol].ToString().Replace("'","''");
					}
				}
				// Looks for any tblpurreg row already stored under the current code, financial
				// year, return, office and period. These same five values key the delete below and
				// are written into every new row.
				System.Data.DataTable chkDt=Con.Execute("select * from tblpurreg where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nReturnID="+Program.nReturnID+" and nOfficeID="+Program.nOfficeID+" and nPeriod="+Program.nPeriod +"","Data");
				if(chkDt.Rows.Count>0)
				{
					// Offers three outcomes for existing data: Yes deletes it first, No keeps it
					// and appends the imported rows, and Cancel stops before anything is changed.
					cResult=MessageBox.Show("Data already exists, Do You want to Overwrite Existing  Data...? \nClick 'Yes' to Overwrite, Click 'No' for Append or Click Cancel to Abort the Process."   ,"UP VAT",MessageBoxButtons.YesNoCancel,MessageBoxIcon.Question  ).ToString ();
					// cResult holds the enum name from DialogResult.ToString, so the exact strings
					// Yes and Cancel select the branches.
					if(cResult=="Yes")
					{
						// The transaction is opened only on this overwrite branch and before the
						// delete, so the delete and the inserts that follow are finished together
						// by the COMMIT or ROLLBACK further down. When no data existed or No was
						// chosen, this method sends no START TRANSACTION.
						Con.Execute("START TRANSACTION");
						// Removes exactly the rows the check above found, using the same five
						// keys, so other periods, returns and offices are untouched.
						Con.Execute("delete from tblpurreg where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nReturnID="+Program.nReturnID+" and nOfficeID="+Program.nOfficeID+" and nPeriod="+Program.nPeriod +"","Data");
					}
					else if(cResult=="Cancel")
					{
						// Cancel returns before any delete or insert, leaving the stored rows as
						// they were.
						return;
					}
				}
				// Counts tblpurreg inserts, not sheet rows: a sheet row with values in both the
				// Pur 4% and Pur (4+1) columns adds two to Rec, and a row skipped for its date
				// adds nothing.
				int Rec=0;

				// Walks the filtered rows in sheet order; DtExcel.Rows[i] and the Row alias below
				// refer to the same row.
				for(int i=0;i<DtExcel.Rows.Count;i++)
				{
					
					// The try covers one row, but its catch returns from the method, so the first
					// failing row also stops every row after it. Reading a column the sheet lacks
					// throws from the DataRow indexer. The emptiness checks read all eighteen
					// purchase columns for each accepted row, so a sheet missing any of them fails
					// on its first in-period row.
					try
					{
						// A row whose Invoice Date text GetDate turns into an empty string is
						// skipped, neither counted nor reported.
						if(ClsCommon.GetDate (DtExcel.Rows[i]["Invoice Date"].ToString ())!="")
						{
							// Rows whose invoice date IsValidPeriodDate rejects are also skipped
							// silently; only rows passing both date checks reach the commodity and
							// purchase steps.
							if(Com.IsValidPeriodDate(ClsCommon.GetDate(DtExcel.Rows[i]["Invoice Date"].ToString ()),false))
							{
								// Repaints the main status strip once per accepted row so it keeps
								// redrawing during a long import.
								Program.Fm.statusStrip1.Refresh ();
								// Alias used only for the emptiness tests that pick which purchase
								// columns of this row are imported.
								System.Data.DataRow Row=DtExcel.Rows[i];
								// Finds the commodity by exact name, using the quote-escaped text
								// so the SQL literal matches the stored name; ExecuteResult
								// returns the value as a string.
								CommID=Con.ExecuteResult("Select nRecID From  tblcommoditymaster where cName='"+DtExcel.Rows[i]["Name of Commodity"].ToString()+"'");
								// When no commodity matches, AddCommodity creates one and returns
								// its new ID, so CommID is filled before any purchase block runs.
								if(string.IsNullOrEmpty(CommID))
									CommID = ClsCommon.AddCommodity(Con, DtExcel.Rows[i]["Name of Commodity"].ToString());
								// First of eighteen blocks, one per purchase-amount column, each
								// tested independently so one row can yield up to eighteen
								// records. This one reads Pur 1% with tax from Tax 1% and uses
								// rate 1 with additional rate 0. A DBNull cell gives an empty
								// string and is skipped, but a cell holding 0 is not empty and
								// still inserts a record with taxable amount 0.
								if(Row["Pur 1%"].ToString()!="")
								{
									
									// Looks for the detail row of this commodity and rate pair in
									// the current code, year, period and return. Type of Goods
									// equal to Exempt, compared case-sensitively, maps the pair to
									// 0 and 0; any other text, including exempt in lower case,
									// gives cRate 1 and cAddRate 0 in this block.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										// An existing detail row is reused, and the nRecID of the
										// first match is the ID stored with the purchase.
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										// The next detail ID is the highest nRecID plus one, with
										// ifnull giving 1 on an empty table; a highest ID of 57
										// yields 58.
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										// Creates the detail row with the same rate pair the
										// lookup used, cTrType fixed at Sale and cGdsType taken
										// from Type of Goods, so a later lookup for the same
										// commodity and pair in this import finds it instead of
										// adding another.
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										// The freshly assigned ID becomes the detail ID for the
										// purchase insert below.
										cCommDetailID=nMaxid;
									}
									
									// The supplier lookup matches type SUPP, the current code, and
									// both seller name and TIN; the same name with a different TIN
									// counts as a different supplier and gets its own row.
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										// nMaxid is borrowed to carry the found supplier ID to the
										// shared assignment after the if.
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										// A new supplier ID follows the same highest-plus-one rule
										// as the detail table, starting at 1.
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										// Adds the supplier with cType SUPP, cStatus Individual
										// and a fixed cState literal; later blocks of this row and
										// later rows with the same name and TIN find it.
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									// CustID must be taken here, before nMaxid is overwritten with
									// the purchase ID on the next line; reversing the two would
									// store the purchase ID as the supplier.
									CustID=nMaxid;
									
									// IFNULL(MAX(nRecID)+1,1) yields 1 on an empty table and
									// otherwise one past the highest ID, so consecutive inserts in
									// this import take consecutive IDs such as 58, 59, 60.
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// Writes one purchase record: session keys, the detail ID into
									// nCommID and the supplier ID unquoted into cSName. cDatePur
									// takes the capital-goods purchase date through GetDate, nQty
									// the measure text, nRate the base rate, nTaxableAmt the
									// amount rounded to two places, and nWTIncluded the literal 2.
									// cSaleType takes Type of Purchase, certificate and units pass
									// through Txt, nTaxPaid takes Tax 1%, and the purchase order
									// date is cut to ten characters when longer.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 1%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 1%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									// Incremented only after the insert call returns; an exception
									// from the insert skips this increment and ends the import.
									Rec+=1;
								}
								// Second block: Pur (1 + #5), with rate 1 and additional rate 0.5.
								// Each header is looked up by name, so the text must match
								// exactly, spaces included.
								if(Row["Pur (1 + #5)"].ToString()!="")
								{
									
									// Same lookup as the plain 1% block but with cAddRate 0.5, so
									// a commodity bought at both 1% and 1% plus 0.5 gets two
									// distinct detail rows and each purchase points to its own.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										// Reusing the found row keeps one detail row per
										// commodity, period, return and rate pair.
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										// The detail ID is read just before its insert, so it
										// already counts any detail row added by an earlier block
										// of the same sheet row.
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										// The inserted cAddRate is the same 0.5 (0 for Exempt)
										// used in the lookup; if the two drifted apart, every
										// import would add a new detail row instead of finding the
										// old one.
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										// The new ID feeds the nCommID column of this block's
										// purchase record.
										cCommDetailID=nMaxid;
									}
									
									// For a row already handled by an earlier block, this lookup
									// finds the supplier that block inserted, so one sheet row
									// never creates more than one supplier.
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										// Reached only for a name and TIN pair not yet stored
										// under this code.
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Tax paid for the combined rate is the sum of two sheet
									// columns, Tax 1%1 and Additional Tax #5%; values 10 and 5
									// give 15, which is stored in nTaxPaid.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 1%1"].ToString ())+ ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// Same column layout as the plain block, except that
									// nTaxableAmt comes from Pur (1 + #5) and nTaxPaid from vat.
									// The additional rate is not written to tblpurreg itself and
									// is reachable only through the detail row in nCommID.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (1 + #5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 1 with additional rate 1, read from Pur (1 + 1); tax is Tax
								// 1%2 plus Additional Tax 1%.
								if(Row["Pur (1 + 1)"].ToString()!="")
								{
									
									// For an Exempt row both ternaries give 0 in every block.
									// Exempt amounts in the 1%, 1% plus 0.5 and 1% plus 1 columns
									// therefore share one detail row with pair 0 and 0, created by
									// the first of them and found by the rest.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										// A detail ID assigned here also serves later sheet rows
										// with the same commodity and pair.
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										// The found supplier ID passes through nMaxid to CustID,
										// as in every block.
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: Tax 1%2 of 20 and Additional Tax 1% of 20 give vat
									// 40.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 1%2"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// nRate receives 1 here (0 for Exempt), just as in the two
									// blocks above; what separates these three records is the
									// detail row, whose cAddRate is 0, 0.5 or 1.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (1 + 1)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 4 without additional rate, from Pur 4%; like the other
								// plain-rate blocks it takes nTaxPaid straight from Tax 4% and
								// builds no vat sum.
								if(Row["Pur 4%"].ToString()!="")
								{
									
									// The lookup pair is 4 and 0, or 0 and 0 for Exempt.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										// Highest-plus-one again: on a table whose highest nRecID
										// is 9, the 4% detail row gets 10.
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										cCommDetailID=nMaxid;
									}
									
									// The supplier lookup is repeated in every block; since name
									// and TIN come from the same sheet row, each block of one row
									// ends with the same CustID.
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// Inserts the 4% record with val(Tax 4%) as nTaxPaid and Pur
									// 4% rounded to two places as nTaxableAmt.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 4%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 4%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 4 plus 0.5 from Pur (4+#5), a header written without the
								// spaces the 1% header has; tax is Tax 4%1 plus Additional Tax
								// #5%1.
								if(Row["Pur (4+#5)"].ToString()!="")
								{
									
									// The lookup pair is 4 and 0.5, kept apart from the plain 4%
									// detail row of the same commodity.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Sums the base and additional tax columns of this rate; 40
									// and 5 give 45.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 4%1"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%1"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// nTaxableAmt is Math.Round(val(Pur (4+#5)), 2), so an amount
									// of 1000.456 is stored as 1000.46; by default Math.Round
									// rounds exact halves to the even neighbour.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (4+#5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 4 plus 1 from Pur (4+1); tax is Tax 4%2 plus Additional Tax
								// 1%1.
								if(Row["Pur (4+1)"].ToString()!="")
								{
									
									// The lookup pair is 4 and 1, or 0 and 0 for Exempt.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: Tax 4%2 of 40 and Additional Tax 1%1 of 10 give vat
									// 50.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 4%2"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%1"].ToString ());
									// Reading MAX just before the insert gives each of this row's
									// records the ID after the one the previous block inserted.
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// Base rate 4 is stored in nRate. A purchase order date text
									// longer than ten characters, such as one with a time part
									// appended, keeps only its first ten characters.
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:4)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (4+1)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 12.5 without additional rate, from Pur 12#50%, with tax
								// from Tax 12#50%; this block pairs that header with the numeric
								// rate 12.5.
								if(Row["Pur 12#50%"].ToString()!="")
								{
									
									// The double 12.5 is concatenated straight into the SQL text,
									// unquoted in this lookup and quoted in the insert below.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									// Stores the 12.5 record, with nTaxPaid taken as val(Tax
									// 12#50%).
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 12#50%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 12#50%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 12.5 plus 0.5 from Pur (12#50+#5); tax is Tax 12#50%1 plus
								// Additional Tax #5%2.
								if(Row["Pur (12#50+#5)"].ToString()!="")
								{
									
									// The lookup pair is 12.5 and 0.5.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 125 and 5 in the two tax columns give vat 130.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 12#50%1"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%2"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (12#50+#5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									
									
									// Incremented only when this block's insert succeeds.
									Rec+=1;
								}
								// Rate 12.5 plus 1 from Pur (12#50+1); tax is Tax 12#50%2 plus
								// Additional Tax 1%2.
								if(Row["Pur (12#50+1)"].ToString()!="")
								{
									
									// The lookup pair is 12.5 and 1.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// On a purchase showing 125 and 10 in the two tax columns, 135
									// is stored; the sum is taken as given in the sheet, not
									// recomputed from the amount.
									double vat= ClsCommon.val (DtExcel.Rows [i]["Tax 12#50%2"].ToString ()) + ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%2"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:12.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (12#50+1)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 20 from Pur 20%, with tax taken directly from Tax 20%.
								if(Row["Pur 20%"].ToString()!="")
								{
									
									// The lookup pair is 20 and 0.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									// CustID is again taken before nMaxid is reused for the 20%
									// purchase ID.
									CustID=nMaxid;
									
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 20%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 20%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 20 plus 0.5 from Pur (20+#5); tax is Tax 20%1 plus
								// Additional Tax #5%3.
								if(Row["Pur (20+#5)"].ToString()!="")
								{
									
									// The lookup pair is 20 and 0.5.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 200 and 5 give vat 205.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 20%1"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%3"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (20+#5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 20 plus 1 from Pur (20 +1), whose header has a space before
								// +1 and none after; tax is Tax 20%2 plus Additional Tax 1%3.
								if(Row["Pur (20 +1)"].ToString()!="")
								{
									
									// The lookup pair is 20 and 1.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 200 and 10 give vat 210.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 20%2"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%3"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:20)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (20 +1)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 21 from Pur 21%, with tax from Tax 21%.
								if(Row["Pur 21%"].ToString()!="")
								{
									// The lookup pair is 21 and 0.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									// CustID is set from nMaxid directly before the purchase-ID
									// query; this block has no blank line or vat step between
									// them.
									CustID=nMaxid;
									// The purchase ID is one past the highest stored nRecID, or 1
									// on an empty table.
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 21%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 21%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 21 plus 0.5 from Pur (21 +#5), with a space before the
								// plus; tax is Tax 21%1 plus Additional Tax #5%4.
								if(Row["Pur (21 +#5)"].ToString()!="")
								{
									// The lookup pair is 21 and 0.5.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 210 and 5 give vat 215.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 21%1"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%4"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (21 +#5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 21 plus 1 from Pur (21+1); tax is Tax 21%2 plus Additional
								// Tax 1%4.
								if(Row["Pur (21+1)"].ToString()!="")
								{
									// The lookup pair is 21 and 1.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 210 and 10 give vat 220.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 21%2"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%4"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:21)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (21+1)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 32.5 from Pur 32#50%, with tax from Tax 32#50%.
								if(Row["Pur 32#50%"].ToString()!="")
								{
									
									// The lookup pair is 32.5 and 0.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										// The inserted pair 32.5 and 0 matches the lookup, so
										// later rows find this detail row.
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 32#50%"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+ClsCommon .val(DtExcel.Rows [i]["Tax 32#50%"].ToString ())+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Rate 32.5 plus 0.5 from Pur (32#50+#5); tax is Tax 32#50%1 plus
								// Additional Tax #5%5.
								if(Row["Pur (32#50+#5)"].ToString()!="")
								{
									
									// The lookup pair is 32.5 and 0.5.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:0.5)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									CustID=nMaxid;
									// Example: 325 and 5 give vat 330.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 32#50%1"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax #5%5"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur (32#50+#5)"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									Rec+=1;
								}
								// Last block: rate 32.5 plus 1 from the header Pur 32#50+1, which,
								// unlike the other combined headers, has no parentheses; tax is
								// Tax 32#50%2 plus Additional Tax 1%5.
								if(Row["Pur 32#50+1"].ToString()!="")
								{
									
									// The lookup pair is 32.5 and 1.
									Dt=Con.Execute("select * from tblcommoditydetails where nCodeNo="+Program.nCodeNo+" and nFinYear="+Program.cFinYear+" and nPeriod='"+Program.nPeriod+"' and nReturnID="+Program.nReturnID+" and cCommID='"+CommID +"' and cRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+" and cAddRate="+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"" ,"Data");
									if(Dt.Rows.Count>0)
									{
										cCommDetailID=Dt.Rows[0]["nRecID"].ToString ();
									}
									else
									{
										
										
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcommoditydetails");
										Con.Execute("insert into  tblcommoditydetails " +
											" ( nRecID , nCodeNo ,nFinYear,nPeriod,nReturnID, cCommID,cRate,cTrType,cGdsType,cAddRate) values " +
											" ( '"+ nMaxid +"','"+Program.nCodeNo +"','"+Program.cFinYear +"','"+Program.nPeriod+"','"+Program.nReturnID+"','"+CommID +"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+"','Sale','"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:1)+"')");
										cCommDetailID=nMaxid;
									}
									
									Dt=Con.Execute("Select *  from tblcustomer where cType ='SUPP' and nCodeNo = "+Program.nCodeNo+" and cName='"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"' and cTIN='"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"'","tblcustomer");
									if(Dt.Rows.Count>0)
									{
										nMaxid=Dt.Rows [0]["nRecID"].ToString ();
									}
									else
									{
										nMaxid=Con.ExecuteResult ("Select ifnull(Max(nRecID),0)+1 from tblcustomer");
										Con.Execute("insert into  tblcustomer " +
											" (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values "+
											" ( '"+ nMaxid+"','"+Program.nCodeNo+"','SUPP','"+DtExcel.Rows [i]["Name of Seller"].ToString ()+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','Individual','UTTAR PRADESH')");
									}
									// CustID is captured before the final purchase-ID query of the
									// row.
									CustID=nMaxid;
									// Example: 325 and 10 give vat 335.
									double vat=ClsCommon.val (DtExcel.Rows [i]["Tax 32#50%2"].ToString ())+ClsCommon.val (DtExcel.Rows [i]["Additional Tax 1%5"].ToString ());
									nMaxid=Con.ExecuteResult ("Select IFNULL(MAX(nRecID)+1,1) as  Maxid  From  tblpurreg ");
									Con.Execute("INSERT INTO  tblpurreg " +
										" ( nRecID , nCodeNo , nFinYear , nPeriod , nReturnID ,nOfficeID, nCommID , cGoodsType , cDealerType , cSName ,cVGUsed, "+
										" cDatePur,cSTIN,cInvoiceNo , cInvoiceDate , nQty , nRate, nTaxableAmt ,  nWTIncluded ,cSaleType,cCertificateNo,nTaxPaid,cUnit,cPOrderNo ,cPOrderDate ) values " +
										" ( '"+ nMaxid +"'," + Program.nCodeNo +",'"+ Program.cFinYear +"',"+Program.nPeriod +", "+ Program.nReturnID + ","+Program.nOfficeID +" ,"+cCommDetailID+",'"+DtExcel.Rows [i]["Type of Goods"].ToString ()+"','"+DtExcel.Rows [i]["Type of Dealer"].ToString ()+"',"+CustID +",'"+DtExcel.Rows [i]["VAT Goods Used"].ToString ()+"','"+
										ClsCommon.GetDate(DtExcel.Rows [i]["Date of Purchase of Capital  Goods"].ToString ())+"','"+DtExcel.Rows [i]["TIN of Selling Dealer"].ToString ()+"','"+DtExcel.Rows [i]["Tax Invoice Number"].ToString ()+"','"+ClsCommon .GetDate (DtExcel.Rows [i]["Invoice Date"].ToString ())+"','"+DtExcel.Rows [i]["Measure/Quantity/Weight"].ToString ()+"',"+((DtExcel.Rows [i]["Type of Goods"].ToString ()=="Exempt")?0:32.5)+","+Math.Round(ClsCommon.val(DtExcel.Rows [i]["Pur 32#50+1"].ToString ()),2)+
										",2,'"+DtExcel.Rows [i]["Type of Purchase"].ToString ()+"','"+ClsCommon .Txt(DtExcel.Rows [i]["Certificate Number of From V"].ToString ())+"',"+vat+",'"+ClsCommon .Txt (DtExcel.Rows [i]["Units"].ToString ())+"','"+DtExcel.Rows [i]["Purchase Order Number"].ToString ()+
										"','"+((DtExcel.Rows [i]["Purchase Order Date"].ToString ().Length>10)?DtExcel.Rows [i]["Purchase Order Date"].ToString ().Substring(0,10):DtExcel.Rows [i]["Purchase Order Date"].ToString ())+"')"
										);
									// Last increment for the row; after this block the loop moves
									// on to the next sheet row.
									Rec+=1;
								}
								
							}
						}
					}
					catch(Exception Ex)
					{
						// Any exception from a lookup, insert or column read sends ROLLBACK, which
						// covers the delete and inserts made since START TRANSACTION when the
						// overwrite branch opened one.
						Con.Execute("ROLLBACK");
						// Shows the exception message in an error box.
						System.Windows.Forms.MessageBox .Show (Ex.Message.ToString (),"Error !!",MessageBoxButtons.OK   ,MessageBoxIcon.Error   );
						// Puts back the status text saved before the dialog.
						Program.Fm.tsClientName.Text =cSavedStatusText;
						// Returns without COMMIT, without refreshing the form and without the
						// count message.
						return;
					}
				}
				// Reached only when every row went through without an exception; COMMIT is sent on
				// every such run, whichever branch was taken at the overwrite prompt.
				Con.Execute("COMMIT");
				// These refresh steps run only after COMMIT: FillCmbFromDatabase, then
				// PurchaseFrom with the current TxtFrom and TxtTo texts, then SetButton(false,0).
				FillCmbFromDatabase();
				PurchaseFrom(TxtFrom.Text,TxtTo.Text);
				SetButton(false,0);
				// A Rec of zero shows the no-record message even when the sheet had rows, for
				// example when every invoice date fell outside the period or no purchase column
				// was filled.
				if(Rec>0)
					System.Windows.Forms.MessageBox .Show  (Rec.ToString()+ " Record Import Successfully","UP VAT",MessageBoxButtons.OK,MessageBoxIcon.Information  );
				else
					System.Windows.Forms.MessageBox .Show  ("No Record found for import","UP VAT",MessageBoxButtons.OK,MessageBoxIcon.Information  );
				
			}
			// Restores the saved status text on the successful path and on the empty-file-name
			// path.
			Program.Fm.tsClientName.Text =cSavedStatusText;
		}
		#endregion
	}
}
