/*
 * Fills a report template (Reports\Form23N.ZEN under Program.vDataPath) with one client's data for
 * the selected financial year and period, then shows it. Form23N first reads the client master and
 * stops with a message if the client does not exist. It then writes identity fields into table 100
 * and fetches TblAuditReportNew records one nRecID at a time into fixed rows of table 101.
 * Subtotal and difference rows are computed with GetSum from cells already written, so every fetch
 * must run before the sums that read its row. It then appends free-form rows, fills table 103 with
 * consultant and CA details, applies the letterhead and shows the document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
namespace CYLAVIK
{
	/// <summary>
	/// Has no fields, so each call to Form23N builds its own connection, data set and document, and
	/// keeps no state between reports.
	/// </summary>
	class ClsForm23N
	{
		/// <summary>
		/// Reads the globals Program.nCodeNo, cFinYear, nPeriod and nReturnID. It returns a user
		/// message when the client is missing and an empty string once the document has been shown.
		/// </summary>
		public string Form23N()
		{
			var MydbConnection = new DbConnection();
			DataSet MyDataSet = new DataSet();
			DataTable MyTable = new DataTable();
			KDKWord.KDKWord Kwd = ClsCommon.StartKDKWord(Program.vDataPath + "\\Reports\\Form23N.ZEN");

			
			//Assigning table values like Client Name Etc
			MyDataSet.Merge(MydbConnection.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));

            // Every later read of the CM table uses Rows[0], so without this guard an empty result
            // would throw instead of returning the message.
            if (MyDataSet.Tables["CM"].Rows.Count == 0)
            {
                return "Please Create a client in Client Master, and try again";
			}

            // TableText is called as (table, row, column, text). Table 100 keeps its values in
            // column 3, padded with a space on each side and upper-cased.
            Kwd.TableText(100, 1, 3, " " + MyDataSet.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ");


            
            Kwd.TableText(100, 2, 3, " " + MyDataSet.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper() + " ");
            Kwd.TableText(100, 3, 3, " " + MyDataSet.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper() + " ");
			DataTable Mytable;
			
			Mytable = MydbConnection.Execute("Select * from tblarpart1 Where nCodeNo=" + Program.nCodeNo + " And nFinYear='" + Program.cFinYear + "'", "tblarpart1");
            if (Mytable.Rows.Count > 0)
			{
                // Written only when tblarpart1 has a row for this client and year, and without the
                // padding used for the other cells. Otherwise row 4 keeps whatever the template
                // holds.
                Kwd.TableText(100, 4, 3,  Mytable.Rows[0]["cEntiNo"].ToString().ToUpper());
			}

            Kwd.TableText(100, 5, 3, " " + MyDataSet.Tables["CM"].Rows[0]["Address"].ToString().ToUpper() + " ");
            // For example, cFinYear "2019" produces " 01/04/2019-31/03/2020 ". Convert.ToInt32
            // throws a FormatException if cFinYear is not numeric.
            Kwd.TableText(100, 6, 3, " 01/04/" + Program.cFinYear + "-31/03/" + (Convert.ToInt32(Program.cFinYear)+1) + " ");
            
			//Assgning Audit Report Values

            Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=1 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            // Every T1 record lands in table 101 at row nRecID + 1, so nRecID 1 goes to row 2 and
            // nRecID 21 to row 22. Return amount goes in column 3, audit amount in column 4 and
            // remarks in column 5. When a record is missing, columns 3 and 4 get "0" so the sums
            // below always find a value there, and column 5 keeps the template text.
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 2, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 2, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 2, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());

			}
			else
			{
                Kwd.TableText(101, 2, 3,"0");
                Kwd.TableText(101, 2, 4, "0");

				
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=2 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 3, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 3, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 3, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());

			}
			else
			{
                Kwd.TableText(101, 3, 3, "0");
                Kwd.TableText(101, 3, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=3 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 4, 3,  Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 4, 4,  Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 4, 5,  Mytable.Rows[0]["cRemarks"].ToString().ToUpper());

			}
			else
			{
                Kwd.TableText(101, 4, 3,"0");
                Kwd.TableText(101, 4, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=4 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 5, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 5, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 5, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());

			}
			else
			{
                Kwd.TableText(101, 5, 3, "0");
                Kwd.TableText(101, 5, 4, "0");
			}

            // Row 6 is the sum of rows 2 to 5, done separately for column 3 and column 4. Judging
            // by these calls, GetSum takes (table, column, firstRow, lastRow). nRecID 5 is never
            // fetched because its row is computed here. This must run after all four fetches above
            // it.
            Kwd.TableText(101, 6, 3, (Kwd.GetSum(101, 3, 2, 5)).ToString());
            Kwd.TableText(101, 6, 4, (Kwd.GetSum(101, 4, 2, 5)).ToString());
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=6 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 7, 3,  Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 7, 4,  Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 7, 5,  Mytable.Rows[0]["cRemarks"].ToString().ToUpper());


			}
			else
			{
                Kwd.TableText(101, 7, 3, "0");
                Kwd.TableText(101, 7, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=7 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 8, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 8, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 8, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());

			}
			else
			{
                Kwd.TableText(101, 8, 3, "0");
                Kwd.TableText(101, 8, 4, "0");
			}
            // Row 9 holds the sum of rows 7 and 8. No T1 record is fetched for nRecID 8.
            Kwd.TableText(101, 9, 3, (Kwd.GetSum(101, 3, 7, 8)).ToString());
            Kwd.TableText(101, 9, 4, (Kwd.GetSum(101, 4, 7, 8)).ToString());
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=9 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 10, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 10, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 10, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                Kwd.TableText(101, 10, 3, "0");
                Kwd.TableText(101, 10, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=10 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 11, 3,  Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 11, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 11, 5,  Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                
                Kwd.TableText(101, 11, 3, "0");
                Kwd.TableText(101, 11, 4, "0");
			}
            // Row 12 holds the sum of rows 10 and 11, standing in for the unfetched nRecID 11.
            Kwd.TableText(101, 12, 3, (Kwd.GetSum(101, 3, 10, 11)).ToString());
            Kwd.TableText(101, 12, 4, (Kwd.GetSum(101, 4, 10, 11)).ToString());
            
            // Row 13 is row 7 minus row 10. For example, 500 and 200 give 300.
            Kwd.TableText(101, 13, 3, (Kwd.GetSum(101, 3, 7, 7) - Kwd.GetSum(101, 3, 10, 10)).ToString());
            Kwd.TableText(101, 13, 4, (Kwd.GetSum(101, 4, 7, 7) - Kwd.GetSum(101, 4, 10, 10)).ToString());
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=13 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 14, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 14, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 14, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());


			}
			else
			{
                Kwd.TableText(101, 14, 3, "0");
                Kwd.TableText(101, 14, 4, "0");
			}
            // Row 15 is row 13 minus row 14. It reads row 13, which was computed just above, so
            // the two steps cannot be swapped.
            Kwd.TableText(101, 15, 3, (Kwd.GetSum(101, 3, 13, 13) - Kwd.GetSum(101, 3,14,14)).ToString());
            Kwd.TableText(101, 15, 4, (Kwd.GetSum(101, 4, 13, 13) - Kwd.GetSum(101, 4, 14, 14)).ToString());
            
            // Row 16 is row 8 minus row 11. It is placed before the nRecID 16 fetch, which fills
            // row 17 and is the next input to row 18.
            Kwd.TableText(101, 16, 3, (Kwd.GetSum(101, 3, 8, 8) - Kwd.GetSum(101, 3, 11, 11)).ToString());
            Kwd.TableText(101, 16, 4, (Kwd.GetSum(101, 4, 8, 8) - Kwd.GetSum(101, 4, 11, 11)).ToString());
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=16 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 17, 3, Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 17, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 17, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());


			}
			else
			{
                Kwd.TableText(101, 17, 3, "0");
                Kwd.TableText(101, 17, 4, "0");
			}
            // Row 18 is row 16 minus row 17, so it depends on both the computed row 16 and the
            // fetched row 17.
            Kwd.TableText(101, 18, 3, (Kwd.GetSum(101, 3, 16, 16) - Kwd.GetSum(101, 3, 17, 17)).ToString());
            Kwd.TableText(101, 18, 4, (Kwd.GetSum(101, 4, 16, 16) - Kwd.GetSum(101, 4, 17, 17)).ToString());
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=18 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 19, 3,  Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 19, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 19, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                Kwd.TableText(101, 19, 3, "0");
                Kwd.TableText(101, 19, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=19 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 20, 3,Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 20, 4,Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 20, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                Kwd.TableText(101, 20, 3, "0");
                Kwd.TableText(101, 20, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=20 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
            {
                Kwd.TableText(101, 21, 3,Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 21, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 21, 5, Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                Kwd.TableText(101, 21, 3, "0");
                Kwd.TableText(101, 21, 4, "0");
			}
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where nRecID=21 And cTableID='T1' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " ", "TblAuditReportNew");
            if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(101, 22, 3,Mytable.Rows[0]["nReturnAmt"].ToString().ToUpper());
                Kwd.TableText(101, 22, 4, Mytable.Rows[0]["nAuditAmt"].ToString().ToUpper());
                Kwd.TableText(101, 22, 5,Mytable.Rows[0]["cRemarks"].ToString().ToUpper());
			}
			else
			{
                Kwd.TableText(101, 22, 3, "0");
                Kwd.TableText(101, 22, 4, "0");
			}
            // Row 23 is row 6 − row 12 − row 19 − row 20 − row 22 + row 21, computed separately
            // for each column. For example, 1000, 100, 50, 20, 30 and 10 give 1000−100−50−20−30+10
            // = 810. Rows 9, 13, 15, 16 and 18 do not feed this total.
            Kwd.TableText(101, 23, 3, (Kwd.GetSum(101, 3, 6, 6) - Kwd.GetSum(101, 3, 12, 12) - Kwd.GetSum(101, 3, 19, 19) - Kwd.GetSum(101, 3, 20, 20) - Kwd.GetSum(101, 3, 22, 22) + Kwd.GetSum(101, 3, 21, 21)).ToString());
            Kwd.TableText(101, 23, 4, (Kwd.GetSum(101, 4, 6, 6) - Kwd.GetSum(101, 4, 12, 12) - Kwd.GetSum(101, 4, 19, 19) - Kwd.GetSum(101, 4, 20, 20) - Kwd.GetSum(101, 4, 22, 22) + Kwd.GetSum(101, 4, 21, 21)).ToString());
			//Gettings Additional Information
			Mytable = MydbConnection.Execute("Select * from TblAuditReportNew Where  cTableID='T2' and nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + "  Order By nRecid", "TblAuditReportNew");

            // T2 records have no fixed row. They are read in nRecid order and laid out one per
            // table row.
            int noOfRows = Mytable.Rows.Count;
            // Inserts noOfRows new rows after row 24, so the T2 records occupy rows 25 onward and
            // any template rows below move down.
            Kwd.AddTableRow(101, 24, noOfRows, TXTextControl.TableAddPosition.After);
           
            
           
            if (Mytable.Rows.Count > 0)
			{
				int x=0;
                // i walks the table rows from 25 while x walks the DataTable from 0. With three T2
                // records, rows 25, 26 and 27 are filled from records 0, 1 and 2, and column 2
                // carries the cAddInfo text.
                for (int i = 25; i < 25+noOfRows; i++)
				{
					Kwd.TableText(101, i, 2, Mytable.Rows[x]["cAddInfo"].ToString().ToUpper());
					Kwd.TableText(101, i, 3, Mytable.Rows[x]["nReturnAmt"].ToString().ToUpper());
					Kwd.TableText(101, i, 4, Mytable.Rows[x]["nAuditAmt"].ToString().ToUpper());
					Kwd.TableText(101, i, 5, Mytable.Rows[x]["cRemarks"].ToString().ToUpper());
					x = x + 1;
				}
			}

			//Assigning Defalt object values For the Last Page

            Mytable = MydbConnection.Execute("select C.nrecid,C.cstatus,C.cCity,C.cName,M.cname,M.cMembershipNo from tblconsultant C left join tblconsultantmem M on C.nrecid=M.nConid ", "Data");
			
			// The consultant query has no client filter, and only its first row is used. With
			// several consultants or members, which one is used depends on the order the database
			// returns. A consultant without a member gets DBNull for cMembershipNo, which ToString
			// turns into an empty string.
			if (Mytable.Rows.Count > 0)
			{
                Kwd.TableText(103, 2, 2, Mytable.Rows[0]["cCity"].ToString().ToUpper());
                // The date uses the current culture's short date format at the moment the report
                // is built, not any stored date.
                Kwd.TableText(103, 3, 2, DateTime.Now.ToShortDateString());
                Kwd.TableText(103, 4, 4,  Mytable.Rows[0]["cMembershipNo"].ToString().ToUpper());
			}
			
			//Assigningt Values From CA Info Screen
            Mytable = MydbConnection.Execute("Select cCname,cMname,nMemNo From tblcainfo where  nCodeNo=" + Program.nCodeNo + " and nFinYear='" + Program.cFinYear + "' and nPeriod=" + Program.nPeriod + " and nReturnID = " + Program.nReturnID + "", "NEWT");
            // The CA info row is matched on nReturnID as well as client, year and period. When it
            // exists, cell (4,4) is overwritten with nMemNo, so the CA details replace the
            // consultant membership number. Cells (2,4) and (3,4) are also filled here.
            if (Mytable.Rows.Count > 0)
            {
                Kwd.TableText(103, 3, 4, Mytable.Rows[0]["cCname"].ToString().ToUpper());
                Kwd.TableText(103, 2, 4, Mytable.Rows[0]["cMname"].ToString().ToUpper());
                Kwd.TableText(103, 4, 4, Mytable.Rows[0]["nMemNo"].ToString().ToUpper());
            }

			// The letterhead is applied only after every table is filled, and just before the
			// document is shown. The form instance is created only to pass the document to
			// SetHeader.
			FrmLetterHeadMaster Frm = new FrmLetterHeadMaster();
			Frm.SetHeader(Kwd);
			Kwd.ShowWord();  
			// An empty string tells the caller the report was produced. Only the missing-client
			// path returns text.
			return "";
		}
	}
}
