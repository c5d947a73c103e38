/*
 * Fills a document template with one client's figures for the selected financial year, then shows
 * it. RptFormXXIII opens the template and reads the client master and yearly records. It then
 * drives a long fixed list of private helpers, each of which runs its own query and writes the
 * result into numbered tables, cells and fields of the one KDKWord document passed to it. Client
 * code, financial year, period, return and office IDs come from static Program values, and the
 * shared state lives in the document itself. Several totals are computed from cell text written
 * earlier, so the order of calls matters.
 */
using System;
using System.Data;
using CYLAVIK.Forms;
using TXTextControl;

namespace CYLAVIK
{
    /// <summary>
    /// The class holds no fields. Most helpers take the document and the caller's DbConnection as
    /// arguments, while the Total* and Description helpers open a connection of their own.
    /// </summary>
    class ClsFormXXIII
    {
        /// <summary>
        /// Returns an empty string once the document has been filled and shown, or a message when
        /// the client master has no row for Program.nCodeNo. In that case the template has already
        /// been opened by StartKDKWord, but no data is written into it. Nothing in this method
        /// catches exceptions, so a failing query or table lookup propagates to the caller.
        /// </summary>
        public String RptFormXXIII()
        {
            // Every query in this method uses this one connection, and it is handed on to the
            // helpers that take a DbConnection argument.
            var LoDbConnection = new DbConnection();

            // Every write below goes into this one document, loaded from the Reports folder under
            // Program.vDataPath. The table and field numbers used throughout are IDs inside that
            // template, so they must match it.
            KDKWord.KDKWord LoKDKWord = ClsCommon.StartKDKWord(Program.vDataPath + @"\Reports\FormXXIII.ZEN");
            //||Client Details||
            System.Data.DataSet LoDataSet = new DataSet();
            // The result is merged into the dataset as table "CM". Later steps add "Part1", "Cons"
            // and "ARPartAdvised" to the same dataset and read each one back by name, so these
            // names must stay distinct. The column list comes from ClsSecurity.GFSFields, and the
            // code below reads cClientName, cStatus, Address, cTINNO, cPANNO and cCity from it by
            // name.
            LoDataSet.Merge(LoDbConnection.Execute("Select nCodeNo," + ClsSecurity.GFSFields(fReturnFields.fAll) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Program.nCodeNo, "CM"));
            // An empty string returned from this method means success. Any other text is a message
            // for the user, and no document is shown.
            if (LoDataSet.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";
            // Name and status are upper-cased and joined with a hyphen. For example, "xyz traders"
            // with status "Partnership" gives "XYZ TRADERS-PARTNERSHIP". Column 3 of table 100
            // takes the header details in rows 2 to 8, and row 5 is left for the entity number
            // from the Part 1 record below.
            LoKDKWord.TableText(100, 2, 3, LoDataSet.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + "-" + LoDataSet.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper());
            LoKDKWord.TableText(100, 3, 3, LoDataSet.Tables["CM"].Rows[0]["Address"].ToString().ToUpper());
            LoKDKWord.TableText(100, 4, 3, LoDataSet.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper());
            // The TIN is written twice: into the header table 100 and into row 1 of table 502.
            // Table 502 later also receives the entity number and two registration numbers.
            LoKDKWord.TableText(502, 1, 3, LoDataSet.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper());
            LoKDKWord.TableText(100, 6, 3, LoDataSet.Tables["CM"].Rows[0]["cPANNO"].ToString().ToUpper());
            // Rows 7 and 8 take registration numbers looked up by registration name. The text that
            // ExecuteResult gives back is written into the cell as it stands.
            LoKDKWord.TableText(100, 7, 3, LoDbConnection.ExecuteResult("Select cRCNo from tblRegDetails where cname='Central Excise Act' and nCodeNo=" + Program.nCodeNo));
            LoKDKWord.TableText(100, 8, 3, LoDbConnection.ExecuteResult("Select cRCNo from tblRegDetails where cname='Others' and nCodeNo=" + Program.nCodeNo));

            //fill duration
            ClsCommon.FillBlockText(LoKDKWord, Program.cFinYear + "-" + (Convert.ToInt16(Program.cFinYear) + 1), 102, 3, 22, false);

            // The Part 1 record is keyed by client and financial year, both quoted as text. Only
            // its first row is read, so any further rows for the same year have no effect.
            LoDataSet.Merge(LoDbConnection.Execute("Select * From tblarpart1 " +
                            " where " +
                            " nCodeNo = '" + Program.nCodeNo + "' and" +
                            " nFinYear = '" + Program.cFinYear + "' ", "Part1"));
            // Everything in this block, including the consultant lookup, depends on the Part 1
            // record. Without it, those fields keep their template text.
            if (LoDataSet.Tables["Part1"].Rows.Count > 0)
            {
                LoKDKWord.TableText(100, 5, 3, LoDataSet.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper());
                // Fields 100 and 101 receive the period dates exactly as stored, slashes included.
                // The block copies below strip the slashes.
                LoKDKWord.SetFieldText(100, LoDataSet.Tables["Part1"].Rows[0]["cPeriodFrom"].ToString());
                LoKDKWord.SetFieldText(101, LoDataSet.Tables["Part1"].Rows[0]["cPeriodTo"].ToString());
                // A flag counts as set only when its text is exactly "1". Any other value,
                // including an empty one, leaves the field blank.
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsAct2008"].ToString() == "1") LoKDKWord.SetFieldText(158, "þ");
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsAct1956"].ToString() == "1") LoKDKWord.SetFieldText(159, "þ");
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsChBusiness"].ToString() == "1") LoKDKWord.SetFieldText(160, "þ");
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsChStock"].ToString() == "1") LoKDKWord.SetFieldText(161, "þ");
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsChSystem"].ToString() == "1") LoKDKWord.SetFieldText(162, "þ");
                if (LoDataSet.Tables["Part1"].Rows[0]["nIsChOther"].ToString() == "1") LoKDKWord.SetFieldText(163, "þ");
                // Slashes are removed before the dates are written into the blocks. For example,
                // "01/04/2015" becomes "01042015".
                ClsCommon.FillBlockText(LoKDKWord, LoDataSet.Tables["Part1"].Rows[0]["cPeriodFrom"].ToString().Replace("/", ""), 103, 3, 22, false);
                // The From and To dates go into the same block table 103 with the same settings.
                // The only difference is the numeric argument after the table ID: 3 for From and
                // 12 for To.
                ClsCommon.FillBlockText(LoKDKWord, LoDataSet.Tables["Part1"].Rows[0]["cPeriodTo"].ToString().Replace("/", ""), 103, 12, 22, false);
                // The entity number is also copied into row 2 of table 502, below the TIN written
                // into row 1.
                LoKDKWord.TableText(502, 2, 3, LoDataSet.Tables["Part1"].Rows[0]["cEntiNo"].ToString().ToUpper());
                // Field 102 repeats the To date with one space on each side, for example "
                // 31/03/2016 ".
                LoKDKWord.SetFieldText(102, " " + LoDataSet.Tables["Part1"].Rows[0]["cPeriodTo"].ToString() + " ");
                // The audit report date fills two fields, 125 and 155. The consultant's name and
                // membership number below are also written in pairs (126 and 156, 127 and 157), so
                // each of these values appears in two places in the document.
                LoKDKWord.SetFieldText(125, LoDataSet.Tables["Part1"].Rows[0]["cAuditReportDate"].ToString());
                LoKDKWord.SetFieldText(155, LoDataSet.Tables["Part1"].Rows[0]["cAuditReportDate"].ToString());
                // The consultant is found through the nConID value of the Part 1 row, compared as
                // text. This lookup runs only when a Part 1 record exists, and its result is
                // merged into the dataset as "Cons".
                LoDataSet.Merge(LoDbConnection.Execute("Select * From tblconsultantmem " +
                 " where " +
                 " nConID = '" + LoDataSet.Tables["Part1"].Rows[0]["nConID"].ToString() + "'", "Cons"));
                // When no consultant matches, fields 126, 127, 156 and 157 keep their template
                // text.
                if (LoDataSet.Tables["Cons"].Rows.Count > 0)
                {
                    LoKDKWord.SetFieldText(126, LoDataSet.Tables["Cons"].Rows[0]["cName"].ToString());
                    LoKDKWord.SetFieldText(156, LoDataSet.Tables["Cons"].Rows[0]["cName"].ToString());
                    LoKDKWord.SetFieldText(127, LoDataSet.Tables["Cons"].Rows[0]["cMembershipNo"].ToString());
                    LoKDKWord.SetFieldText(157, LoDataSet.Tables["Cons"].Rows[0]["cMembershipNo"].ToString());
                }
            }
            // The CM row is known to exist here because of the earlier return.
            LoKDKWord.SetFieldText(123, LoDataSet.Tables["CM"].Rows[0]["cCity"].ToString());
            // Fields 123 and 153 both take the client's city from the master row.
            LoKDKWord.SetFieldText(153, LoDataSet.Tables["CM"].Rows[0]["cCity"].ToString());
            // The year end is the following 31 March. For example, year 2015 gives "
            // 31-March-2016".
            LoKDKWord.SetFieldText(111, " 31-March-" + (Convert.ToInt16(Program.cFinYear) + 1));
            
            // Summary IDs "1." and "2." go to rows 3 and 4 of table 501. IDs "3.", "6." and "7."
            // are never fetched, because rows 5, 8 and 9 are calculated from cells instead.
            SetARPart1(501, 3, "1.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 4, "2.", LoDbConnection, LoKDKWord);
            // Row 5 is derived from cells already written into table 501, so rows 3 and 4 must be
            // filled by SetARPart1 before this line runs. Column 3 minus column 4 gives the row 5
            // value, for example 1000 - 400 = 600. If no summary record exists for a row, its
            // cells keep whatever the template holds.
            LoKDKWord.TableText(501, 5, 3, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(3, 3).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(4, 3).Text)).ToString());
            // This is the same derivation in column 4: row 3 minus row 4. It reads the cell text
            // again through ClsCommon.val rather than the database, so the order of these
            // statements is significant.
            LoKDKWord.TableText(501, 5, 4, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(3, 4).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(4, 4).Text)).ToString());
            // IDs "4." and "5." land in rows 6 and 7, two rows below their number. They feed the
            // row 8 and row 9 calculations.
            SetARPart1(501, 6, "4.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 7, "5.", LoDbConnection, LoKDKWord);
            // Row 8 is row 6 minus row 7 in column 3, for example 500 - 120 = 380. It needs rows
            // "4." and "5." to be written first.
            LoKDKWord.TableText(501, 8, 3, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(6, 3).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(7, 3).Text)).ToString());
            // Column 4 of row 8 applies the same subtraction to the accounts column. For example,
            // 520 - 100 = 420.
            LoKDKWord.TableText(501, 8, 4, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(6, 4).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(7, 4).Text)).ToString());
            // Row 9 adds rows 4 and 7 instead of subtracting them, for example 400 + 120 = 520.
            // Rows 4 and 7 both come from the database, so this does not depend on rows 5 or 8.
            LoKDKWord.TableText(501, 9, 3, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(4, 3).Text) + ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(7, 3).Text)).ToString());
            // Column 4 of row 9 adds rows 4 and 7 of the accounts column in the same way. For
            // example, 450 + 100 = 550.
            LoKDKWord.TableText(501, 9, 4, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(4, 4).Text) + ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(7, 4).Text)).ToString());
            // Column 5 of row 5 is the difference column: column 4 minus column 3. This is the
            // reverse of the row 5 order above. For example, with 600 in column 3 and 650 in
            // column 4, it shows 50. It must run after lines 72 and 73 have written both cells.
            LoKDKWord.TableText(501, 5, 5, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(5, 4).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(5, 3).Text)).ToString());
            // IDs "8." to "13." fill rows 10 to 15, still two rows below their number. SetARPart1
            // also writes column 5 for each of these rows.
            SetARPart1(501, 10, "8.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 11, "9.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 12, "10.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 13, "11.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 14, "12.", LoDbConnection, LoKDKWord);
            SetARPart1(501, 15, "13.", LoDbConnection, LoKDKWord);
            // Rows 8 and 9 are computed rather than fetched, so SetARPart1 never writes their
            // column 5. Their differences are filled here, after both columns exist.
            LoKDKWord.TableText(501, 8, 5, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(8, 4).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(8, 3).Text)).ToString());
            // Row 9's difference is also column 4 minus column 3. For example, 550 - 520 = 30.
            LoKDKWord.TableText(501, 9, 5, (ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(9, 4).Text) - ClsCommon.val(LoKDKWord.ctl.Tables.GetItem(501).Cells.GetItem(9, 3).Text)).ToString());
            // The aggregate query with ifnull always returns exactly one row, so Rows[0] exists
            // even when there are no advised records. The sums are then 0 and the date is empty.
            LoDataSet.Merge(LoDbConnection.Execute("Select  ifnull(sum(nDifAmt),0),ifnull(sum(nClaimAmt),0),ifnull(max(cReturnTo),'') from tblARPartAdvised" +
                            " where " +
                            " nCodeNo = '" + Program.nCodeNo + "' and" +
                            " nFinYear = '" + Program.cFinYear + "' ", "ARPartAdvised"));
            // The single aggregate row is read by position. Field 120 takes the summed
            // differences, field 121 the summed claims, and field 122 the greatest cReturnTo
            // value.
            LoKDKWord.SetFieldText(120, LoDataSet.Tables["ARPartAdvised"].Rows[0][0].ToString());
            LoKDKWord.SetFieldText(121, LoDataSet.Tables["ARPartAdvised"].Rows[0][1].ToString());
            LoKDKWord.SetFieldText(122, LoDataSet.Tables["ARPartAdvised"].Rows[0][2].ToString());
            // Description returns the client's "AnyOtherDocument" notes for the year, joined with
            // commas, or an empty string when there are none.
            LoKDKWord.SetFieldText(118, Description());

            // These four helpers fill separate targets: table 506, table 503, table 504, and
            // fields 128 to 137 together with table 119. Each reads only the row count of its own
            // table, so their order relative to each other does not change the result.
            SetPlaces(LoDbConnection, LoKDKWord);
            SetOwnerDetails(LoDbConnection, LoKDKWord);
            SetBANK(LoDbConnection, LoKDKWord);
            SetBusiness(LoDbConnection, LoKDKWord);

            // The address is written a second time, in block form into table 104. This call passes
            // true as the last argument, unlike the date and year blocks, which pass false.
            ClsCommon.FillBlockText(LoKDKWord, LoDataSet.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 104, 3, 22, true);

            // Matching is done after ToUpper on the exact text, including the dots in "LTD.". BOI
            // and AOP share one box, and any other status ticks the default box.
            switch (LoDataSet.Tables["CM"].Rows[0]["cStatus"].ToString().ToUpper())
            {
                case "INDIVIDUAL":
                    LoKDKWord.SetFieldText(138, "þ");
                    break;
                case "PARTNERSHIP":
                    LoKDKWord.SetFieldText(139, "þ");
                    break;
                case "HUF":
                    LoKDKWord.SetFieldText(140, "þ");
                    break;
                case "PRIVATE LTD.":
                    LoKDKWord.SetFieldText(141, "þ");
                    break;
                case "COOPERATIVE":
                    LoKDKWord.SetFieldText(142, "þ");
                    break;
                case "PUBLIC LTD.":
                    LoKDKWord.SetFieldText(143, "þ");
                    break;
                case "CLUB":
                    LoKDKWord.SetFieldText(144, "þ");
                    break;
                case "BOI":
                case "AOP":
                    LoKDKWord.SetFieldText(145, "þ");
                    break;
                default:
                    LoKDKWord.SetFieldText(146, "þ");
                    break;
            }

            // Rows 3 and 4 of table 502 take the "Service Tax Act" and "Others" registration
            // numbers. The "Others" query is the same one used for row 8 of table 100, so both
            // cells show the same value.
            LoKDKWord.TableText(502, 3, 3, LoDbConnection.ExecuteResult("Select cRCNo from tblRegDetails where cname='Service Tax Act' and nCodeNo=" + Program.nCodeNo));
            LoKDKWord.TableText(502, 4, 3, LoDbConnection.ExecuteResult("Select cRCNo from tblRegDetails where cname='Others' and nCodeNo=" + Program.nCodeNo));
            // SetGenInfo lists the client's commodities in table 117, and SetReturnPeriod ticks
            // fields 147 to 150 from the return period record.
            SetGenInfo(LoDbConnection, LoKDKWord);
            SetReturnPeriod(LoDbConnection, LoKDKWord);

            // Form names are matched exactly against cFormName and fill rows 4 to 12 of table 123
            // in the order listed. A form with no record leaves its row as the template has it.
            SetFormIssued(123, 4, "XXI", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 5, "XXXI", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 6, "XXXVIII", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 7, "C", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 8, "F", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 9, "H", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 10, "EI", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 11, "EII", LoDbConnection, LoKDKWord);
            SetFormIssued(123, 12, "I", LoDbConnection, LoKDKWord);

            // Form IDs "1".."9" fill rows 3..11.
            for (int i = 1; i <= 9; i++)
            {
                // Each ID is compared with cRecID as text, so a record matches only when cRecID
                // equals the digit exactly, with no padding or trailing dot.
                SetFormCovered(127, 2 + i, i.ToString(), LoDbConnection, LoKDKWord);
            }

            // Search records go to table 129, their follow-up details to table 131, and capital
            // goods with their totals to table 133.
            SetSearchSeizure(LoDbConnection, LoKDKWord);
            SetSearchSeizureDtl(LoDbConnection, LoKDKWord);
            SetCapitalGoods(LoDbConnection, LoKDKWord);
            // Each quantity type code has its own table, from 137 to 159 in steps of two, and the
            // codes are matched exactly against cFieldType. The closing stock in table 161 is
            // built differently, from signed sums of these same types.
            SetInventories(137, "OP", LoDbConnection, LoKDKWord);
            SetInventories(139, "PUR", LoDbConnection, LoKDKWord);
            SetInventories(141, "RecTR", LoDbConnection, LoKDKWord);
            SetInventories(143, "RecOth", LoDbConnection, LoKDKWord);
            SetInventories(145, "SALEST", LoDbConnection, LoKDKWord);
            SetInventories(147, "InSale", LoDbConnection, LoKDKWord);
            SetInventories(149, "SaleEx", LoDbConnection, LoKDKWord);
            SetInventories(151, "SaleIm", LoDbConnection, LoKDKWord);
            SetInventories(153, "Saleout", LoDbConnection, LoKDKWord);
            SetInventories(155, "Man", LoDbConnection, LoKDKWord);
            SetInventories(157, "CPRO", LoDbConnection, LoKDKWord);
            SetInventories(159, "CPAC", LoDbConnection, LoKDKWord);
            SetInventoriesCS(161, "CS", LoDbConnection, LoKDKWord);
            // Purchase rows "1.".."9." fill rows 2..10.
            for (int i = 1; i <= 9; i++)
            {
                // Purchase turnover rows come from the "PurchaseDetail" records. A row ID with no
                // record leaves its template row unchanged.
                SetTurnover(163, i + 1, i + ".", LoDbConnection, LoKDKWord, "PurchaseDetail");
            }
            // The FormID given to each tax helper is also the key used for the totals in table 183
            // below. "RegisteredDealer" feeds row 2, "UnderUPVAT" row 3, "UnderUPVATAct" with
            // "WorksContract" row 4, "UnderUPVATAct2008" with "UnderCSTAct1965" row 5, and
            // "UnderCST" row 8. A key changed in one place and not the other separates the total
            // from the listing.
            SetTaxPayable(165, LoDbConnection, LoKDKWord, "RegisteredDealer");
            // Sales rows "1.".."15." fill rows 2..16.
            for (int i = 1; i <= 15; i++)
            {
                // Sales turnover rows come from the "SalesDetails" records and go into table 167.
                SetTurnover(167, i + 1, i + ".", LoDbConnection, LoKDKWord, "SalesDetails");
            }
            SetTaxPayable(169, LoDbConnection, LoKDKWord, "UnderUPVAT");
            SetTaxPayableParti(171, LoDbConnection, LoKDKWord, "UnderCST");
            SetTaxPayable(173, LoDbConnection, LoKDKWord, "UnderUPVATAct");
            // SetTaxPayable1 reads tblTaxPayable1 rather than tblTaxPayable, so the matching
            // totals in table 183 come from TotalTaxPay2 instead of TotalTaxPay.
            SetTaxPayable1(175, LoDbConnection, LoKDKWord, "WorksContract");
            SetTaxPayable(177, LoDbConnection, LoKDKWord, "UnderUPVATAct2008");
            SetTaxPayable1(179, LoDbConnection, LoKDKWord, "UnderCSTAct1965");
            // Commission rows go to table 181. TotalTaxCom later sums the same rounded tax for row
            // 7 of table 183.
            SetComMoney(181, LoDbConnection, LoKDKWord);

            // The totals in table 183 are not read from the listing tables above. Each one comes
            // from a Total* helper that runs its own query, so the totals do not depend on what
            // the listing cells hold.
            LoKDKWord.TableText(183, 2, 3, Convert.ToString(TotalTaxPay("RegisteredDealer")));
            LoKDKWord.TableText(183, 3, 3, Convert.ToString(TotalTaxPay("UnderUPVAT")));
            // Row 4 combines the per-commodity tax from tblTaxPayable with the works-contract tax
            // from tblTaxPayable1, because the two are stored in different tables.
            LoKDKWord.TableText(183, 4, 3, Convert.ToString(Convert.ToDouble(TotalTaxPay("UnderUPVATAct")) + Convert.ToDouble(TotalTaxPay2("WorksContract"))));
            // Row 5 pairs the 2008 Act rows with the tblTaxPayable1 rows in the same way.
            LoKDKWord.TableText(183, 5, 3, Convert.ToString(Convert.ToDouble(TotalTaxPay("UnderUPVATAct2008")) + Convert.ToDouble(TotalTaxPay2("UnderCSTAct1965"))));
            // Row 6 is always written as "0", and no query supplies it.
            LoKDKWord.TableText(183, 6, 3, "0");
            LoKDKWord.TableText(183, 7, 3, Convert.ToString(TotalTaxCom()));
            LoKDKWord.TableText(183, 8, 3, Convert.ToString(TotalTaxPay("UnderCST")));
            // The grand total sums rows 2..8 of column 3. Row 6 is written as "0", so it adds
            // nothing but still lies inside the range.
            LoKDKWord.TableText(183, 9, 3, Convert.ToString(LoKDKWord.GetSum(183, 3, 2, 8)));

            // This fetches ITC rows 2..13. Some of them are replaced by the totals computed below.
            for (int i = 1; i <= 12; i++)
            {
                // SetITC fills only column 3, using the VAT-goods value of each "ITCT" row ID from
                // "1." to "12.".
                SetITC(185, i + 1, i + ".", LoDbConnection, LoKDKWord, "ITCT");
            }
            // Row 4 of table 185 is overwritten with the sum of rows 2..3. This must come after
            // the SetITC loop, or the loop's row 4 value would replace the total.
            LoKDKWord.TableText(185, 4, 3, LoKDKWord.GetSum(185, 3, 2, 3).ToString());
            // Row 11 totals rows 5..10 and likewise replaces any fetched value.
            LoKDKWord.TableText(185, 11, 3, LoKDKWord.GetSum(185, 3, 5, 10).ToString());
            // Rows 12 and 13 both hold row 4 minus row 11. For example, 8000 - 3000 = 5000 appears
            // in both rows.
            LoKDKWord.TableText(185, 12, 3, (LoKDKWord.GetSum(185, 3, 4, 4) - LoKDKWord.GetSum(185, 3, 11, 11)).ToString());
            // Row 13 repeats the row 12 value, computed again from the same two cells.
            LoKDKWord.TableText(185, 13, 3, (LoKDKWord.GetSum(185, 3, 4, 4) - LoKDKWord.GetSum(185, 3, 11, 11)).ToString());
            // Months 1..12 fill rows 3..14 of table 187 and, through Row - 1, rows 2..13 of table
            // 189.
            for(int i=1;i<=12;i++)
            {
                // SetPaymentTax appends to whatever text the cells already hold. Any template text
                // in rows 3 to 14 of table 187, or in rows 2 to 13 of table 189, therefore stays
                // in front of the data, and a second run for the same month would add the entries
                // again.
                SetPaymentTax(187, 2 + i, i, LoDbConnection, LoKDKWord);
            }

            // The observation note is keyed by nRecID holding the financial year.
            LoKDKWord.TableText(188, 3, 1, LoDbConnection.ExecuteResult("Select cDescription from tbldescription where  cTableID='ObservationN' and nCodeNo = '" + Program.nCodeNo + "'and nRecID ='" + Program.cFinYear + "'"));
            // Adjustments are listed in table 191 and TDS records in table 193. Their totals for
            // table 195 are queried again below rather than summed from these tables.
            SetAdjXXXIII(191, LoDbConnection, LoKDKWord);
            SetAdjXXXI(193, LoDbConnection, LoKDKWord);
            // This is the total tax payable from the rows 2..8 written into table 183 above, so
            // table 183 must be complete first.
            LoKDKWord.TableText(195,4,2,Convert.ToString(LoKDKWord.GetSum(183,3,2,8)));
            // Only rows 5 and 6 of table 185 are taken here, not the computed total rows 11 to 13.
            LoKDKWord.TableText(195,4,3,Convert.ToString(LoKDKWord.GetSum(185,3,5,6)));
            // This sums the payment amounts that SetPaymentTax accumulated into rows 2..13 of
            // table 189. It depends on the payment loop having run.
            LoKDKWord.TableText(195,4,4,Convert.ToString(LoKDKWord.GetSum(189,2,2,13)));
            // Column 5 is the total adjustment amount. IFNULL gives 0 when the client has no
            // adjustments for the year.
            LoKDKWord.TableText(195, 4, 5, LoDbConnection.ExecuteResult("select IFNULL(SUM(nAMount),0) from tblAdjustments  where nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "'"));
            // Column 6 is the total TDS amount over the same records listed in table 193. It is
            // also 0 when there are none.
            LoKDKWord.TableText(195,4,6,LoDbConnection.ExecuteResult("select IFNULL(SUM(nTDSAmt),0) from tblTDSDetailsXXXI where nCodeNo = '" + Program.nCodeNo + "'and nFinYear ='" + Program.cFinYear + "'"));
            // Column 7 is column 2 minus the sum of columns 3 to 6 in row 4. For example, 10000 -
            // (6000 + 2500 + 300 + 200) = 1000. Columns 2 to 6 must all be written by the lines
            // above before this line runs.
            LoKDKWord.TableText(195, 4, 7, Convert.ToString(Convert.ToDouble(LoKDKWord.GetSum(195, 2, 4, 4)) - (Convert.ToDouble(LoKDKWord.GetSum(195, 3, 4, 4)) + Convert.ToDouble(LoKDKWord.GetSum(195, 4, 4, 4)) + Convert.ToDouble(LoKDKWord.GetSum(195, 5, 4, 4)) + Convert.ToDouble(LoKDKWord.GetSum(195, 6, 4, 4)))));
            
            // In table 197, row ID "n" maps to row n + 2. Only ID "1" writes an amount, and the
            // rest write descriptions.
            SetVerification(197, "1", 3, true, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "2", 4, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "3", 5, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "4", 6, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "5", 7, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "6", 8, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "7", 9, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");
            SetVerification(197, "8", 10, false, LoDbConnection, LoKDKWord, "VerOpeningClosingStock");

            // In table 199, amounts are taken only for IDs "1", "10" and "18", and the other IDs
            // write descriptions.
            SetVerification(199, "1", 3, true, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "2", 4, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "3", 5, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "4", 6, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "5", 7, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            // Row ID "6" goes to template row 9, so row 8 is left as the template has it and every
            // later ID is shifted by one row.
            SetVerification(199, "6", 9, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "7", 10, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "8", 11, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "9", 12, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "10", 13, true, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "11", 14, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "12", 15, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "13", 16, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "14", 17, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "15", 18, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "16", 19, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "17", 20, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "18", 21, true, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "19", 22, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "20", 23, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "21", 24, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "22", 25, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "23", 26, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");
            SetVerification(199, "24", 27, false, LoDbConnection, LoKDKWord, "VerificationOfPurchase");


            // Table 201 maps IDs "1" to "12" to rows 3 to 14, with amounts only for "1" and "12".
            // ID "22" is never fetched.
            SetVerification(201, "1", 3, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "2", 4, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "3", 5, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "4", 6, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "5", 7, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "6", 8, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "7", 9, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "8", 10, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "9", 11, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "10", 12, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "11", 13, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "12", 14, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // Row ID "71" shares row 14 with "12". "12" supplies the amount and "71" the
            // description.
            SetVerification(201, "71", 14, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "13", 15, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "14", 16, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "15", 17, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "16", 18, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "17", 19, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "18", 20, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // ID "19" writes the description on row 20, whose amount comes from "18". IDs "20" and
            // "21" share row 21 in the same way.
            SetVerification(201, "19", 20, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "20", 21, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(201, "21", 21, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            

            // Table 203 continues the sales verification, with template rows starting again at 1.
            // Rows 13, 25 and 26 receive nothing here.
            SetVerification(203, "23", 1, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // From "23"/"24" through "45"/"46", each odd ID writes the amount and the following
            // even ID writes the description of the same row, over rows 1 to 12. ID "47" is not
            // fetched.
            SetVerification(203, "24", 1, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "25", 2, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "26", 2, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "27", 3, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "28", 3, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "29", 4, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "30", 4, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "31", 5, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "32", 5, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "33", 6, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "34", 6, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "35", 7, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "36", 7, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "37", 8, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "38", 8, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "39", 9, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "40", 9, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "41", 10, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "42", 10, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "43", 11, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "44", 11, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "45", 12, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "46", 12, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // From here the roles swap: the even ID "48" writes the amount and "49" the
            // description, both on row 14.
            SetVerification(203, "48", 14, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "49", 14, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // IDs "50" to "52", and later "57" and "58", write descriptions only, with no amount.
            SetVerification(203, "50", 15, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "51", 16, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "52", 17, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "53", 18, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "54", 18, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "55", 19, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "56", 19, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "57", 20, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "58", 21, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "59", 22, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "60", 22, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "61", 23, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "62", 23, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "63", 24, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "64", 24, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            // IDs "65" and "66" share row 27, and "67" adds a description-only row 28.
            SetVerification(203, "65", 27, true, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "66", 27, false, LoDbConnection, LoKDKWord, "VerificationOfSales");
            SetVerification(203, "67", 28, false, LoDbConnection, LoKDKWord, "VerificationOfSales");

            // Table 204 pairs two IDs on one row, with the amount ID first. IDs "7" and "10" write
            // descriptions only, on rows 4 and 6.
            SetVerification(204, "1", 1, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "2", 1, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "3", 2, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "4", 2, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "5", 3, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "6", 3, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "7", 4, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "8", 5, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "9", 5, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "10", 6, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "11", 7, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "12", 7, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "13", 8, true, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");
            SetVerification(204, "14", 8, false, LoDbConnection, LoKDKWord, "VerOfPurchasesITC");

            // Table 206 mostly pairs an amount ID with the next description ID on one row. ID "7"
            // and IDs "46" to "48" take only an amount, and "45" only a description. ID "38" is
            // not fetched, and row 22 receives nothing.
            SetVerification(206, "1", 1, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "2", 1, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "3", 2, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "4", 2, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "5", 3, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "6", 3, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "7", 4, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "8", 5, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "9", 5, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "10", 6, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "11", 6, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "12", 7, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "13", 7, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "14", 8, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "15", 8, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "16", 9, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "17", 9, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "18", 10, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "19", 10, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "20", 11, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "21", 11, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "22", 12, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "23", 12, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "24", 13, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "25", 13, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "26", 14, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "27", 14, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "28", 15, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "29", 15, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "30", 16, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "31", 16, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "32", 17, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "33", 17, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "34", 18, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "35", 18, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "36", 19, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "37", 19, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            // Because "38" is skipped, "39" and "40" share row 20, directly after "36" and "37" on
            // row 19.
            SetVerification(206, "39", 20, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "40", 20, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "41", 21, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "42", 21, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "43", 23, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "44", 23, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "45", 24, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "46", 25, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "47", 26, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "48", 27, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "49", 28, true, LoDbConnection, LoKDKWord, "CompOfITCRITC");
            SetVerification(206, "50", 28, false, LoDbConnection, LoKDKWord, "CompOfITCRITC");

            // Row 2 takes only an amount, and row ID "2" is skipped. Rows 8 and 20 receive
            // nothing, and row ID "28" is not fetched.
            SetVerification(208, "1", 2, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            // IDs "3" and "4" share row 3, and the pairs continue in the same pattern. IDs "9" and
            // "16" write descriptions only.
            SetVerification(208, "3", 3, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "4", 3, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "5", 4, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "6", 4, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "7", 5, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "8", 5, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "9", 6, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "10", 7, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "11", 7, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "12", 9, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "13", 9, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "14", 10, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "15", 10, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "16", 11, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "17", 12, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "18", 12, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "19", 13, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "20", 13, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "21", 14, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "22", 14, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "23", 15, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "24", 15, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "25", 16, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "26", 16, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "27", 17, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            // ID "29" pairs with "27" on row 17, because "28" is skipped.
            SetVerification(208, "29", 17, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "30", 18, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "31", 18, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "32", 19, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "33", 19, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            // IDs "35", "36" and "41" take amounts only, on rows 21, 22 and 25. ID "34" is not
            // fetched.
            SetVerification(208, "35", 21, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "36", 22, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "37", 23, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "38", 23, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "39", 24, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "40", 24, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "41", 25, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "42", 26, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "43", 26, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "44", 27, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "45", 27, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "46", 28, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            SetVerification(208, "47", 28, false, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
            // ID "48" writes only an amount, on row 29.
            SetVerification(208, "48", 29, true, LoDbConnection, LoKDKWord, "VerOfReturnCST1956");
			// The letterhead is applied after all content is filled and before the document is
			// shown.
			FrmLetterHeadMaster LoLHMaster = new FrmLetterHeadMaster();
            // SetHeader receives the filled document itself, so the header is added to the same
            // instance that ShowWord then displays.
            LoLHMaster.SetHeader(LoKDKWord);
            // The method returns the empty success string only after ShowWord has returned.
            LoKDKWord.ShowWord();
            return ""; 
            
        }

        /// <summary>
        /// Writes one summary row of table 501. The RowID includes its trailing dot, such as "1.",
        /// and must equal cRowID exactly. With no record, the row is left untouched, and the
        /// derived rows in RptFormXXIII then read whatever text the template holds there.
        /// </summary>
        private void SetARPart1(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd)
        {

            // Only the first matching row is used. Its columns are read by position: [0] is the
            // return amount and [1] the accounts amount.
            System.Data.DataTable LoTable = Con.Execute("Select nAsReturnAmt,nAsAcAmt From tblarpartsummary " +
                                                      " where nCodeNo = '" + Program.nCodeNo + "' and" +
                                                       " nFinYear = '" + Program.cFinYear + "'" +
                                                        "and cRowID = '" + RowID + "'", "Data");

            if (LoTable.Rows.Count > 0)
            {
                // The table ID passed in is not used; rows are always written to table 501. Column
                // 5 is column 4 minus column 3. For example, a return amount of 900 and an
                // accounts amount of 1000 give 100.
                kd.TableText(501, Row, 3, LoTable.Rows[0][0].ToString());
                kd.TableText(501, Row, 4, LoTable.Rows[0][1].ToString());
                // The difference is computed from the fetched values rather than from the cells.
                // It agrees with columns 3 and 4 because both were written from the same row just
                // before.
                kd.TableText(501, Row, 5, (ClsCommon.val(LoTable.Rows[0][1].ToString()) - ClsCommon.val(LoTable.Rows[0][0].ToString())).ToString());

            }


        }


        /// <summary>
        /// Writes the principal place of business into its own cell of table 506 and lists every
        /// other place from row 4, numbered from 1. concat_ws joins the address parts with ", " and
        /// skips NULL parts.
        /// </summary>
        private void SetPlaces(DbConnection Con, KDKWord.KDKWord kd)
        {


            // The principal place goes to a fixed row 3 and is excluded from the list below, so it
            // never appears twice.
            kd.TableText(506, 2, 3, Con.ExecuteResult("Select concat_ws(', ',cBldNoName,cStreet,cArea,cCity,cState) from tbladdbusplace where cType='Principal place of Business' and nCodeNo=" + Program.nCodeNo));

            // Each listed place shows its type in column 2 and its joined address in column 3. The
            // query has no ORDER BY, so the listing follows the order the database returns.
            System.Data.DataTable LoTable = Con.Execute("Select cType,concat_ws(', ',cBldNoName,cStreet,cArea,cCity,cState),concat_ws(', ',cOwnerName,cOwnerAddress),cRentPM,cDateOnRent from tbladdbusplace where cType<>'Principal place of Business' and nCodeNo=" + Program.nCodeNo, "TABP");

            for (int i = 0; i < LoTable.Rows.Count; i++)
            {

                // The template is expected to have one empty data row at row 4. Rows are inserted
                // only after the first record, so one place uses the existing row and three places
                // add two rows.
                if (i > 0) kd.AddTableRow(506, i + 3, 1, TXTextControl.TableAddPosition.After);

                // The type is upper-cased and numbered. For example, the second listed place of
                // type "branch office" shows "2) BRANCH OFFICE".
                kd.TableText(506, i + 4, 2, (i + 1).ToString() + ") " + LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(506, i + 4, 3, LoTable.Rows[i][1].ToString().ToUpper());

            }

        }


        /// <summary>
        /// Lists the owners in table 503 from row 2, one row per record. Column 2 holds the joined
        /// name and address, and columns 3 to 5 hold the status, from date and to date.
        /// </summary>
        private void SetOwnerDetails(DbConnection Con, KDKWord.KDKWord kd)
        {

            // The outer concat_ws separates the name from the address with " , ", and the inner
            // one joins the address parts with ", ". For example, name "A" with only city "B"
            // gives "A , B".
            System.Data.DataTable LoTable = Con.Execute("select concat_ws(' , ',cName,concat_ws(', ',cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState))cAddress,cStatus,cFromDate,cToDate from tblownerdetails where nCodeNo=" + Program.nCodeNo, "ODList");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                // A row is added only when the next index would fall beyond the table. The
                // template's spare rows are used first, and any extra records grow the table one
                // row at a time. The same pattern is used by the list fillers below.
                if (i + 2 >= kd.ctl.Tables.GetItem(503).Rows.Count) kd.AddTableRow(503, i + 2, 1, TXTextControl.TableAddPosition.After);
                // Newlines are removed so that a multi-line address stays on one line in the cell.
                kd.TableText(503, i + 2, 2, Convert.ToString((i + 1) + ") " + LoTable.Rows[i][0].ToString().ToUpper().Replace("\n", "")));
                kd.TableText(503, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(503, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(503, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());

            }
        }


        /// <summary>
        /// Lists bank accounts in table 504 from row 2: a number in column 1, then bank name with
        /// branch and address, account type, and account number. The columns are read by alias and
        /// name.
        /// </summary>
        private void SetBANK(DbConnection Con, KDKWord.KDKWord kd)
        {

            System.Data.DataTable LoTable = Con.Execute("select concat_ws(', ',cBankName,cBranchName,cAddress) cName,cAcType,cAcNo from tblbankdetails where nCodeNo = '" + Program.nCodeNo + "'", "BANK");


            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(504).Rows.Count) kd.AddTableRow(504, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(504, i + 2, 1, (i + 1) + ") ");
                kd.TableText(504, i + 2, 2, LoTable.Rows[i]["cName"].ToString().ToUpper());
                kd.TableText(504, i + 2, 3, LoTable.Rows[i]["cAcType"].ToString().ToUpper());
                kd.TableText(504, i + 2, 4, LoTable.Rows[i]["cAcNo"].ToString().ToUpper());
            }


        }

        /// <summary>
        /// Reads the first business-details record of the client. Each flag equal to "1" marks one
        /// of fields 128 to 137, and cBABrief goes into the first cell of table 119. With no
        /// record, nothing is written.
        /// </summary>
        private void SetBusiness(DbConnection Con, KDKWord.KDKWord kd)
        {
            System.Data.DataTable LoTable = Con.Execute("select * from tblAddBusDetails where nCodeNo=" + Program.nCodeNo, "ABD");
            if (LoTable.Rows.Count > 0)
            {
                if (LoTable.Rows[0]["nIsWholeseller"].ToString() == "1") kd.SetFieldText(128, "þ");
                if (LoTable.Rows[0]["nIsRetail"].ToString() == "1") kd.SetFieldText(129, "þ");
                if (LoTable.Rows[0]["nIsManufacturer"].ToString() == "1") kd.SetFieldText(130, "þ");
                if (LoTable.Rows[0]["nIsImporter"].ToString() == "1") kd.SetFieldText(131, "þ");
                if (LoTable.Rows[0]["nIsCommissionAgent"].ToString() == "1") kd.SetFieldText(132, "þ");
                if (LoTable.Rows[0]["nIsWorksContract"].ToString() == "1") kd.SetFieldText(133, "þ");
                if (LoTable.Rows[0]["nIsTRGoods"].ToString() == "1") kd.SetFieldText(134, "þ");
                if (LoTable.Rows[0]["nIsHirePurchase"].ToString() == "1") kd.SetFieldText(135, "þ");
                if (LoTable.Rows[0]["nIsExporter"].ToString() == "1") kd.SetFieldText(136, "þ");
                if (LoTable.Rows[0]["nIsOther"].ToString() == "1") kd.SetFieldText(137, "þ");
                kd.TableText(119, 1, 1,LoTable.Rows[0]["cBABrief"].ToString());
            }
        }

        /// <summary>
        /// Uses the return period record that matches the client, year, Program.nPeriod and
        /// Program.nReturnID. Only its first row sets fields 147 to 150.
        /// </summary>
        private void SetReturnPeriod(DbConnection Con, KDKWord.KDKWord kd)
        {
            System.Data.DataTable LoTable = Con.Execute("select * from tblReturnPeriod where nCodeNo = '" + Program.nCodeNo + "' and nFinYear ='" + Program.cFinYear + "' and nPeriod = '" + Program.nPeriod + "' and nReturnID = '" + Program.nReturnID + "'", "ABD");
            if (LoTable.Rows.Count > 0)
            {
                if (LoTable.Rows[0]["nIsReseller"].ToString() == "1") kd.SetFieldText(147, "þ");
                if (LoTable.Rows[0]["nIsCivil"].ToString() == "1") kd.SetFieldText(148, "þ");
                if (LoTable.Rows[0]["nIsElectrical"].ToString() == "1") kd.SetFieldText(149, "þ");
                if (LoTable.Rows[0]["nIsOther"].ToString() == "1") kd.SetFieldText(150, "þ");
            }
        }


        /// <summary>
        /// Lists the client's commodities for the year in table 117 from row 2. The left join keeps
        /// commodities with no master entry, and their name prints empty because a DBNull converts
        /// to an empty string. "order by 1" sorts by class of goods.
        /// </summary>
        private void SetGenInfo(DbConnection Con, KDKWord.KDKWord kd)
        {

            System.Data.DataTable LoTable = Con.Execute("Select cClassGoods,cName From tblgeninfocomm GE left join tblcommoditymaster CCM on GE.nCommID=CCM.nRecId where  nCodeNo = '" + Program.nCodeNo + "'" +
                                      "and nFinYear ='" + Program.cFinYear + "' order by 1", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(117).Rows.Count) kd.AddTableRow(117, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(117, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(117, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(117, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
            }
        }



        /// <summary>
        /// Writes one form's issue figures into row Row of table TbID, in columns 3 to 9 in query
        /// order. The last column is the computed closing balance.
        /// </summary>
        private void SetFormIssued(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd)
        {
            // The closing balance is opening plus received minus used, lost and surrendered. For
            // example, (20 + 30) - (25 + 2 + 1) = 22. If several records exist, only the first by
            // nRecID is shown.
            System.Data.DataTable LoTable = Con.Execute("Select nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,((nOpBalance+ nRecevied) - (nUsed+nLostDestroy+nSurrended)) as ClBalance From tblformissued" +
                                                      "  where cFormName='" + RowID + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and nFinYear ='" + Program.cFinYear + "' and cFormType='FormIssuedByDepartment' order by nRecID ", "DATA");
            if (LoTable.Rows.Count > 0)
            {
                kd.TableText(TbID, Row, 3, LoTable.Rows[0][0].ToString().ToUpper());
                kd.TableText(TbID, Row, 4, LoTable.Rows[0][1].ToString().ToUpper());
                kd.TableText(TbID, Row, 5, LoTable.Rows[0][2].ToString().ToUpper());
                kd.TableText(TbID, Row, 6, LoTable.Rows[0][3].ToString().ToUpper());
                kd.TableText(TbID, Row, 7, LoTable.Rows[0][4].ToString().ToUpper());
                kd.TableText(TbID, Row, 8, LoTable.Rows[0][5].ToString().ToUpper());
                kd.TableText(TbID, Row, 9, LoTable.Rows[0][6].ToString().ToUpper());

            }
        }

        /// <summary>
        /// Writes the declaration number and covered amount for one form ID into columns 3 and 4,
        /// using the first matching record.
        /// </summary>
        private void SetFormCovered(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd)
        {
            System.Data.DataTable LoTable = Con.Execute("select nDecNo,nCovAmt from tblformissuedcov where cRecID='" + RowID + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "' and cFormType='AmounCoveredByForm' ", "DATA");
            if (LoTable.Rows.Count > 0)
            {
                kd.TableText(TbID, Row, 3, LoTable.Rows[0][0].ToString().ToUpper());
                kd.TableText(TbID, Row, 4, LoTable.Rows[0][1].ToString().ToUpper());
            }
        }


        /// <summary>
        /// Lists search records in table 129 from row 2, in nRecID order, with date, name and
        /// result in columns 2 to 4.
        /// </summary>
        private void SetSearchSeizure(DbConnection Con, KDKWord.KDKWord kd)
        {

            System.Data.DataTable LoTable = Con.Execute("select cDate,cName,cResult from tblsearchseizure where nCodeNo = '" + Program.nCodeNo + "'" +
                                                     "and nFinYear ='" + Program.cFinYear + "' order by nRecID", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(129).Rows.Count) kd.AddTableRow(129, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(129, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(129, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(129, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(129, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
            }

        }


        /// <summary>
        /// Lists the follow-up details in table 131 starting at row 3. Columns 2 to 8 take the
        /// seven selected values in query order.
        /// </summary>
        private void SetSearchSeizureDtl(DbConnection Con, KDKWord.KDKWord kd)
        {

            System.Data.DataTable LoTable = Con.Execute("select cDate,cOrder,cPenaltyAmt,c1stAppeal,cTribunal,cSettlement,cHighCourt from tblSearchSeizureDetails where nCodeNo = '" + Program.nCodeNo + "'" +
                                                    "and nFinYear ='" + Program.cFinYear + "' order by nRecID", "DATA");

            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 3 >= kd.ctl.Tables.GetItem(131).Rows.Count) kd.AddTableRow(131, i + 3, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(131, i + 3, 1, (i + 1).ToString() + ") ");
                kd.TableText(131, i + 3, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(131, i + 3, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(131, i + 3, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(131, i + 3, 5, LoTable.Rows[i][3].ToString().ToUpper());
                kd.TableText(131, i + 3, 6, LoTable.Rows[i][4].ToString().ToUpper());
                kd.TableText(131, i + 3, 7, LoTable.Rows[i][5].ToString().ToUpper());
                kd.TableText(131, i + 3, 8, LoTable.Rows[i][6].ToString().ToUpper());
            }

        }

        /// <summary>
        /// Lists capital goods in table 133 from row 3 and adds a Total row right after the data.
        /// It then fills fields 151 and 152 from a separate capital record.
        /// </summary>
        private void SetCapitalGoods(DbConnection Con, KDKWord.KDKWord kd)
        {


            // The closing quantity is computed in the query: opening + purchased - sold -
            // transferred. For example, 10 + 5 - 3 - 2 = 10. The closing value comes from the
            // stored column.
            System.Data.DataTable LoTable = Con.Execute("select cDescription,nOpQty,nOpValue,nPurQty,nPurValue,nSaleQty,nSaleValue,nTranQty,nTranValue,(nOpQty+nPurQty-nSaleQty-nTranQty),nClosingValue from tblCapitalGoodsInv where nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and nFinYear ='" + Program.cFinYear + "' order by nRecID", "DATA");

            // i is declared outside the loop so that after it ends it equals the number of data
            // rows. The total then goes into the first row after the data. With no rows, the
            // totals land in row 3.
            int i;
            for (i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 3 >= kd.ctl.Tables.GetItem(133).Rows.Count) kd.AddTableRow(133, i + 3, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(133, i + 3, 1, (i + 1).ToString() + ") ");
                kd.TableText(133, i + 3, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(133, i + 3, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(133, i + 3, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(133, i + 3, 5, LoTable.Rows[i][3].ToString().ToUpper());
                kd.TableText(133, i + 3, 6, LoTable.Rows[i][4].ToString().ToUpper());
                kd.TableText(133, i + 3, 7, LoTable.Rows[i][5].ToString().ToUpper());
                kd.TableText(133, i + 3, 8, LoTable.Rows[i][6].ToString().ToUpper());
                kd.TableText(133, i + 3, 9, LoTable.Rows[i][7].ToString().ToUpper());
                kd.TableText(133, i + 3, 10, LoTable.Rows[i][8].ToString().ToUpper());
                kd.TableText(133, i + 3, 11, LoTable.Rows[i][9].ToString().ToUpper());
                kd.TableText(133, i + 3, 12, LoTable.Rows[i][10].ToString().ToUpper());
            }

            //Summary
            kd.TableText(133, i + 3, 2, "Total");
            // Each column total is computed with the two-argument GetSum on table 133 before that
            // column's Total cell is written, moving from column 3 to column 12.
            kd.TableText(133, i + 3, 3, kd.GetSum(133, 3).ToString());
            kd.TableText(133, i + 3, 4, kd.GetSum(133, 4).ToString());
            kd.TableText(133, i + 3, 5, kd.GetSum(133, 5).ToString());
            kd.TableText(133, i + 3, 6, kd.GetSum(133, 6).ToString());
            kd.TableText(133, i + 3, 7, kd.GetSum(133, 7).ToString());
            kd.TableText(133, i + 3, 8, kd.GetSum(133, 8).ToString());
            kd.TableText(133, i + 3, 9, kd.GetSum(133, 9).ToString());
            kd.TableText(133, i + 3, 10, kd.GetSum(133, 10).ToString());
            kd.TableText(133, i + 3, 11, kd.GetSum(133, 11).ToString());
            kd.TableText(133, i + 3, 12, kd.GetSum(133, 12).ToString());
            // LoTable is reused for the capital record, since the goods rows are no longer needed
            // once the totals are written.
            LoTable = Con.Execute("select nWorkingCap,nFixedAsset from tblCapitalGoodsCapital where nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and nFinYear ='" + Program.cFinYear + "'", "DATA");

            if (LoTable.Rows.Count > 0)
            {
                // Working capital and fixed assets are padded with two spaces on each side before
                // being placed in fields 151 and 152.
                kd.SetFieldText(151, "  " + LoTable.Rows[0][0].ToString().ToUpper() + "  ");
                kd.SetFieldText(152, "  " + LoTable.Rows[0][1].ToString().ToUpper() + "  ");
            }
        }

        /// <summary>
        /// Lists one quantity type, FType, in table TbID from row 3, with commodity name, quantity
        /// and value. The period is fixed at 17 rather than taken from Program.nPeriod, and the
        /// return and office filters use the Program values unquoted.
        /// </summary>
        private void SetInventories(int TbID, string FType, DbConnection Con, KDKWord.KDKWord kd)
        {

            System.Data.DataTable LoTable = Con.Execute("Select cName,nQty,nValue " +
                                                      " From tblQuantitative QU" +
                                                      " left join tblgeninfocomm as COM on QU.nCommID=COM.nRecID" +
                                                      " left join tblcommoditymaster as CCM ON CCM.nRecID=COM.nCommID " +
                                                      " where QU.cFieldType='" + FType + "'" +
                                                      " and QU.nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and QU.nFinYear ='" + Program.cFinYear + "'" +
                                                      "and QU.nPeriod = '17'  and QU.nReturnID = " + Program.nReturnID + "  and QU.nOfficeID = " + Program.nOfficeID + " order by QU.nRecID", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 3 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 3, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 3, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 3, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 4, LoTable.Rows[i][2].ToString().ToUpper());
            }
        }

        /// <summary>
        /// Builds the closing-stock table from row 3, with one row per commodity and cType. Each
        /// row shows the signed quantity total and a closing value from a separate lookup. Unlike
        /// SetInventories, the grouped query does not filter by period.
        /// </summary>
        private void SetInventoriesCS(int TbID, string FType, DbConnection Con, KDKWord.KDKWord kd)
        {


            // The quantity is a signed sum per commodity and type. Outward movements (sales, stock
            // transfer out, manufacture, consumption and the other listed types) count -1, and
            // every other type counts +1. Types starting with "Q", and the closing row "CS", are
            // left out. For example, OP 100 + PUR 50 - SALEST 30 = 120.
            System.Data.DataTable LoTable = Con.Execute("select QU.nCommID,cType,cName,sum(nQTY*(if(cFieldType in ('SALEST','InSale','SaleEx','SaleIm','Saleout','Man','CPRO','CPAC','DIS'),-1,1))) nQTY,sum(nValue*if(cFieldType='CS',1,0)) cVal from tblQuantitative QU " +
                                                       " left join tblgeninfocomm as COM on QU.nCommID=COM.nRecID" +
                                                      " left join tblcommoditymaster as CCM ON CCM.nRecID=COM.nCommID  " +
                                                   "  Where QU.nCodeNo= " + Program.nCodeNo + "" +
                                                       " and QU.nFinYear = " + Program.cFinYear + "" +
                                                       " and QU.nReturnID = " + Program.nReturnID + "" +
                                                      "  and QU.nOfficeID = " + Program.nOfficeID + "" +
                                                       "  and left(cFieldType,1)!='Q' and cFieldType<>'CS' Group by QU.nCommID, QU.cType order by QU.nRecID", "tblquantitative");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 3 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 3, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 3, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 3, 2, LoTable.Rows[i]["cName"].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 3, LoTable.Rows[i]["nQTY"].ToString().ToUpper());
                // The closing value is fetched separately for each commodity and type from the
                // "CS" row of the current period. The grouped query above excludes "CS", so this
                // is where that value comes from. If no row matches, the result of ExecuteResult
                // is written as it stands.
                string LcValue = Con.ExecuteResult("Select nValue from tblquantitative where nCodeNo= " + Program.nCodeNo + "" +
      " and nFinYear = " + Program.cFinYear + "" +
      " and nPeriod =" + Program.nPeriod + "" +
      " and nReturnID = " + Program.nReturnID + "" +
      " and nOfficeID = " + Program.nOfficeID + "" +
      " and cFieldType='CS' and nCommID= '" + LoTable.Rows[i]["nCommID"] + "' and cType = '" + LoTable.Rows[i]["cType"] + "'");

                // LcValue is written into column 4 as it stands.
                kd.TableText(TbID, i + 3, 4, Convert.ToString(LcValue));
            }
        }

        /// <summary>
        /// Writes one turnover row from the first record whose cRowID and cTableID match. Columns 3
        /// to 5 take VAT, non-VAT and exempt goods, and column 6 takes their sum.
        /// </summary>
        private void SetTurnover(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string FormID)
        {
            // The fourth column is the row total of VAT, non-VAT and exempt goods. For example,
            // 500 + 200 + 100 = 800.
            System.Data.DataTable LoTable = Con.Execute("select nVatGoods,nNonVatGoods,nExemptGoods,(nVatGoods+nNonVatGoods+nExemptGoods) from tblTurnOverDetails where cRowID='" + RowID + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "' and cTableID='" + FormID + "'", "DATA");
            if (LoTable.Rows.Count > 0)
            {
                kd.TableText(TbID, Row, 3, LoTable.Rows[0][0].ToString().ToUpper());
                kd.TableText(TbID, Row, 4, LoTable.Rows[0][1].ToString().ToUpper());
                kd.TableText(TbID, Row, 5, LoTable.Rows[0][2].ToString().ToUpper());
                kd.TableText(TbID, Row, 6, LoTable.Rows[0][3].ToString().ToUpper());
            }
        }

        /// <summary>
        /// Lists every tblTaxPayable row for FormID in table TbID from row 2, with commodity,
        /// turnover, rate text and tax. For example, turnover 1000 at "5 + 1" gives 50 + 10 = 60.
        /// </summary>
        private void SetTaxPayable(int TbID, DbConnection Con, KDKWord.KDKWord kd, string FormID)
        {
            // The rate is shown as "base + additional", for example "5 + 1". concat_ws skips NULL
            // parts. The amount rounds each rate's share separately, the same way TotalTaxPay
            // does, so the listed rows add up to the summary figure.
            System.Data.DataTable LoTable = Con.Execute("Select cName,nTurnover,concat_ws(' + ',GI.nTaxRate,GI.nAddTaxRate) Rate,round(GI.nTaxRate*nTurnover/100)+round(GI.nAddTaxRate*nTurnover/100) AMT From tblTaxPayable TP" +
                                                      " left join tblgeninfocomm GI on TP.nCommID=GI.nRecId" +
                                                      " left join tblcommoditymaster CCM on GI.nCommID=CCM.nRecID" +
                                                      " where cTableID='" + FormID + "' and TP.nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and TP.nFinYear ='" + Program.cFinYear + "'", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());
            }
        }



        /// <summary>
        /// Lists the rows for FormID, each with a particular description and a single rate nRate.
        /// The tax is rounded once; for example, 2000 at 2 gives 40.
        /// </summary>
        private void SetTaxPayableParti(int TbID, DbConnection Con, KDKWord.KDKWord kd, string FormID)
        {
            System.Data.DataTable LoTable = Con.Execute("Select cName,cParticular,nTurnover,nRate,round(nRate*nTurnover/100)  AMT From tblTaxPayable TP" +
                                                      " left join tblgeninfocomm GI on TP.nCommID=GI.nRecId" +
                                                      " left join tblcommoditymaster CCM on GI.nCommID=CCM.nRecID" +
                                                      " where cTableID='" + FormID + "' and TP.nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and TP.nFinYear ='" + Program.cFinYear + "'", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 6, LoTable.Rows[i][4].ToString().ToUpper());
            }
        }


        /// <summary>
        /// Lists tblTaxPayable1 rows for FormID: commodity, rate, the nTurnoverC value, the
        /// nTurnover value, and the tax. For example, 1000 and 500 at rate 5 give round(1500 × 5 /
        /// 100) = 75.
        /// </summary>
        private void SetTaxPayable1(int TbID, DbConnection Con, KDKWord.KDKWord kd, string FormID)
        {
            // Here the tax is rounded once on current plus carried turnover.
            System.Data.DataTable LoTable = Con.Execute("Select cName,TP.nRate Rate,nTurnoverC,nTurnover,round((nTurnover+nTurnoverC)*TP.nRate/100) AMT From tblTaxPayable1 TP" +
                                                      " left join tblgeninfocomm as GI on TP.nCommID=GI.nRecID" +
                                                      " left join tblcommoditymaster as CCM ON CCM.nRecID=GI.nCommID" +
                                                      " where cTableID='" + FormID + "' and TP.nCodeNo = '" + Program.nCodeNo + "'" +
                                                       "and TP.nFinYear ='" + Program.cFinYear + "'", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 6, LoTable.Rows[i][4].ToString().ToUpper());
            }
        }

        /// <summary>
        /// Lists commission records in table TbID from row 3. Columns 2 to 7 take nature, total
        /// received, deduction, liable amount, rate and tax.
        /// </summary>
        private void SetComMoney(int TbID, DbConnection Con, KDKWord.KDKWord kd)
        {

            // The tax column is the liable amount times the rate, rounded. This matches the
            // per-row figure summed by TotalTaxCom.
            System.Data.DataTable LoTable = Con.Execute("select cNature,nTotalAmotRec,cDeduction,nAmtLiable,nRate,round(nAmtLiable*nRate/100) Tax from tblTaxPayableCom where nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "'", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 3 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 3, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 3, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 3, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 5, LoTable.Rows[i][3].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 6, LoTable.Rows[i][4].ToString().ToUpper());
                kd.TableText(TbID, i + 3, 7, LoTable.Rows[i][5].ToString().ToUpper());
            }
        }



        /// <summary>
        /// Only the VAT-goods column of the turnover record is used, as input tax credit for this
        /// row.
        /// </summary>
        private void SetITC(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string FormID)
        {
            System.Data.DataTable LoTable = Con.Execute("select nVatGoods from tblTurnOverDetails where cRowID='" + RowID + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "' and cTableID='" + FormID + "'", "DATA");
            if (LoTable.Rows.Count > 0)
            {
                kd.TableText(TbID, Row, 3, LoTable.Rows[0][0].ToString().ToUpper());

            }
        }

        /// <summary>
        /// Fills month MonthID into row Row of table TbID and into row Row - 1 of table 189. Table
        /// TbID gets filing due and filing dates in columns 2 and 3, and payment due and payment
        /// dates in columns 4 and 5. Table 189 gets the amount, challan number, date, bank and
        /// branch.
        /// </summary>
        private void SetPaymentTax(int TbID, int Row, int MonthID, DbConnection Con, KDKWord.KDKWord kd)
        {
            string Period = "";
            // For months 3, 6, 9 and 12 the string is spliced inside the quoted value, so the
            // query condition becomes nPeriod ='3' or nPeriod='13'. That quarter-end month also
            // collects period 13. Months 6, 9 and 12 pair with 14, 15 and 16 in the same way.
            // Every other month matches its own period only.
            if (MonthID == 3) Period = "' or nPeriod='13";
            if (MonthID == 6) Period = "' or nPeriod='14";
            if (MonthID == 9) Period = "' or nPeriod='15";
            if (MonthID == 12) Period = "' or nPeriod='16";
            // The brackets around the period test keep the client and year filters applied to both
            // periods. For month 1 the condition is simply nPeriod ='1'.
            System.Data.DataTable LoTable = Con.Execute("select cFillingDueDate,cFilingDate from tblFillingDetails where (nPeriod ='" + MonthID + Period + "') and nCodeNo = '" + Program.nCodeNo + "'" +
                                                     "and nFinYear ='" + Program.cFinYear + "'", "DATA");

            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                // Each filing record is appended to the cell. A ", " separator is added only when
                // the cell already has text, so several records for one month read "A, B" with no
                // leading comma.
                kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 2).Text += (kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 2).Text == "" ? "" : ", ") + LoTable.Rows[i][0].ToString().ToUpper();
                kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 3).Text += (kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 3).Text == "" ? "" : ", ") + LoTable.Rows[i][1].ToString().ToUpper();
            }

            // Payment details match only the exact month. Unlike filing dates, quarter-end months
            // add no extra period here.
            LoTable = Con.Execute("Select cPayDueDate,cPayDate,nPayAmt,cTCNo,cPayDate,cBankName,cBranch from tblPayDetails where nPeriod='" + MonthID + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "'", "DATA");

            // cPayDate is selected twice, so column 5 of table TbID and column 4 of table 189 both
            // list the same payment dates.
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 4).Text += (kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 4).Text == "" ? "" : ", ") + LoTable.Rows[i][0].ToString().ToUpper();
                kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 5).Text += (kd.ctl.Tables.GetItem(TbID).Cells.GetItem(Row, 5).Text == "" ? "" : ", ") + LoTable.Rows[i][1].ToString().ToUpper();
                // The payment amount goes into table 189 at Row - 1. Rows 3..14 of the caller
                // therefore map to rows 2..13 of table 189, which is the range summed into table
                // 195 later. Amounts are added numerically rather than joined as text, so two
                // payments of 300 and 200 show 500.
                kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 2).Text = (ClsCommon.val(kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 2).Text) + ClsCommon.val(LoTable.Rows[i][2].ToString())).ToString();
                // The challan, date, bank and branch columns keep every payment, separated by
                // commas, in the same order as the amounts summed above.
                kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 3).Text += (kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 3).Text == "" ? "" : ", ") + LoTable.Rows[i][3].ToString().ToUpper();
                kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 4).Text += (kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 4).Text == "" ? "" : ", ") + LoTable.Rows[i][4].ToString().ToUpper();
                kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 5).Text += (kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 5).Text == "" ? "" : ", ") + LoTable.Rows[i][5].ToString().ToUpper();
                kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 6).Text += (kd.ctl.Tables.GetItem(189).Cells.GetItem(Row - 1, 6).Text == "" ? "" : ", ") + LoTable.Rows[i][6].ToString().ToUpper();
            }

        }




        /// <summary>
        /// Lists adjustments in table TbID from row 2: order number, the cName of the "Period" list
        /// entry whose nID equals nMonth, the amount, and the year. A month with no list entry
        /// prints an empty name.
        /// </summary>
        private void SetAdjXXXIII(int TbID, DbConnection Con, KDKWord.KDKWord kd)
        {
            System.Data.DataTable LoTable = Con.Execute("select cOrderNo,cName,nAMount,cYear from tblAdjustments left join tbllistfill on nMonth=nID and cType='Period' where nCodeNo = '" + Program.nCodeNo + "'" +
                                                    "and nFinYear ='" + Program.cFinYear + "' order by nRecID", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());
            }
        }



        /// <summary>
        /// Lists TDS records from row 2. concat gives NULL when any part is NULL, so a missing
        /// address or contact empties the whole cell, because a DBNull converts to an empty string.
        /// </summary>
        private void SetAdjXXXI(int TbID, DbConnection Con, KDKWord.KDKWord kd)
        {
            System.Data.DataTable LoTable = Con.Execute("select concat(cDealerName,'-',cAddress),concat(cContactNo,'-',cDate),nTDSAmt,cFormNo from tblTDSDetailsXXXI where nCodeNo = '" + Program.nCodeNo + "'" +
                                                    "and nFinYear ='" + Program.cFinYear + "' order by nRecID", "DATA");
            for (int i = 0; i < LoTable.Rows.Count; i++)
            {
                if (i + 2 >= kd.ctl.Tables.GetItem(TbID).Rows.Count) kd.AddTableRow(TbID, i + 2, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, i + 2, 1, (i + 1).ToString() + ") ");
                kd.TableText(TbID, i + 2, 2, LoTable.Rows[i][0].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 3, LoTable.Rows[i][1].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 4, LoTable.Rows[i][2].ToString().ToUpper());
                kd.TableText(TbID, i + 2, 5, LoTable.Rows[i][3].ToString().ToUpper());
            }
        }



        /// <summary>
        /// This uses only the first matching record for a row ID. If nothing matches, the row keeps
        /// its template text.
        /// </summary>
        private void SetVerification(int TbID, string RowID, int Row, bool isAmount, DbConnection Con, KDKWord.KDKWord kd, string TableName)
        {
            // Matches on row ID, table name, client and year. nAmount, cDescription and cRemarks
            // are then read by position.
            System.Data.DataTable LoTable = Con.Execute("select nAmount,cDescription,cRemarks from tblVArification where cRowID='" + RowID + "' and cTableID='" + TableName + "' and nCodeNo = '" + Program.nCodeNo + "'" +
                                                      "and nFinYear ='" + Program.cFinYear + "'", "DATA");
            if (LoTable.Rows.Count > 0)
            {
                // Amount rows write column 3 and text rows write column 5. Column 6 always takes
                // the remarks. Two row IDs are often mapped to the same template row: one writes
                // the amount and the other writes the description. Their remarks go to the same
                // cell, so the later call's remarks replace the earlier one's.
                if (isAmount)
                    kd.TableText(TbID, Row, 3, LoTable.Rows[0][0].ToString().ToUpper());
                else
                    kd.TableText(TbID, Row, 5, LoTable.Rows[0][1].ToString().ToUpper());
                kd.TableText(TbID, Row, 6, LoTable.Rows[0][2].ToString().ToUpper());
            }
        }



        /// <summary>
        /// Returns the sum of the rounded base and additional tax over all tblTaxPayable rows for
        /// the client, year and TabId, using its own connection. It returns 0 when there are no
        /// rows.
        /// </summary>
        private double TotalTaxPay(string TabId)
        {
            DbConnection Con = new DbConnection();
            double LoFinal = 0;
            // Each component is rounded per row before summing, the same way SetTaxPayable
            // computes its AMT column. For example, turnover 1234 at 5 and 1 gives 61.7 → 62 and
            // 12.34 → 12, so the row adds 74. Joining GI on nCodeNo limits commodity rates to this
            // client.
            System.Data.DataTable LoTable = Con.Execute("select round(TP.nTurnOver*GI.nTaxRate/100) as `TaxAmount`,round(TP.nTurnOver*GI.nAddTaxRate/100) as `AddTaxamount` from tbltaxpayable TP " +
                                                       "left join tblgeninfocomm GI on TP.nCommID=GI.nRecID  and GI.nCodeNo=" + Program.nCodeNo + " " +
                                                       "where TP.nCodeNo= '" + Program.nCodeNo + "' and TP.nFinYear='" + Program.cFinYear + "'" +
                                                       "and cTableID = '" + TabId + "' order by TP.nRecId ", "DATA");
            for (int I = 0; I < LoTable.Rows.Count; I++)
            {
                LoFinal = LoFinal + ClsCommon.val(LoTable.Rows[I]["TaxAmount"].ToString()) + ClsCommon.val(LoTable.Rows[I]["AddTaxamount"].ToString());
            }
            return LoFinal;

        }

        /// <summary>
        /// Returns the sum of the rounded commission tax for the client and year, using its own
        /// connection. No table ID filter applies here.
        /// </summary>
        private double TotalTaxCom()
        {
            DbConnection Con = new DbConnection();
            double LoFinal = 0;
            // This is one rounded tax per commission row. For example, 2550 at 4 gives 102. An
            // empty table gives 0.
            System.Data.DataTable LoTable = Con.Execute("select round(nAmtLiable*nRate/100) as `TaxAmount` from tbltaxpayablecom " +
                                                       "Where nCodeNo=" + Program.nCodeNo + "  and nFinYear='" + Program.cFinYear + "'", "DATA");
            // With no rows the loop does not run and 0 is returned, which prints as "0".
            for (int I = 0; I < LoTable.Rows.Count; I++)
            {
                LoFinal += ClsCommon.val(LoTable.Rows[I]["TaxAmount"].ToString());
            }
            return LoFinal;

        }

        /// <summary>
        /// Returns the sum of the Result column over tblTaxPayable1 rows for TabId, using its own
        /// connection. For example, nTurnOver 1000 and nTurnoverC 500 at rate 5 give 50 + 25 = 75.
        /// It returns 0 when there are no rows.
        /// </summary>
        private double TotalTaxPay2(string TabId)
        {
            DbConnection Con = new DbConnection();
            double LoFinal = 0;
            // Result rounds the current-turnover and carried-turnover parts separately and then
            // adds them. Only Result is summed below.
            System.Data.DataTable LoTable = Con.Execute("select round(TP.nTurnoverC*TP.nRate/100) as `TaxAmountC` ,(round(TP.nTurnOver*TP.nRate/100)+round(TP.nTurnoverC*TP.nRate/100)) as 'Result' from tbltaxpayable1 TP " +
                                                       "left join  tblgeninfocomm GI on TP.nCommID=GI.nRecID  and GI.nCodeNo=" + Program.nCodeNo + " " +
                                                          "where TP.nCodeNo= '" + Program.nCodeNo + "' and TP.nFinYear='" + Program.cFinYear + "'" +
                                                       "and cTableID = '" + TabId + "' order by TP.nRecId ", "DATA");
            for (int I = 0; I < LoTable.Rows.Count; I++)
            {
                LoFinal += ClsCommon.val(LoTable.Rows[I]["Result"].ToString());
            }
            return LoFinal;

        }


        /// <summary>
        /// Joins every "AnyOtherDocument" description for the year and client into one
        /// comma-separated string, in query order. For example, "A" and "B" build ",A,B" in the
        /// loop, which is trimmed to "A,B".
        /// </summary>
        private String Description()
        {
            DbConnection LoDbConnection = new DbConnection();
            string loDescription = "";
            // This filters by financial year and by client.
            System.Data.DataTable LoDataTable = LoDbConnection.Execute("Select  cDescription from tbldescription where cTableid ='AnyOtherDocument' and nFinYear = " + Program.cFinYear + " and nCodeNo = '" + Program.nCodeNo + "'", "DATA");
            for (int i = 0; i < LoDataTable.Rows.Count; i++)
            {
                loDescription = loDescription + "," + LoDataTable.Rows[i]["cDescription"].ToString();
            }
            if (loDescription.ToString().Length > 0)
            {
                // Substring(1) drops the comma that the loop puts before the first item. With no
                // rows the string stays empty and is returned as it is.
                loDescription = loDescription.ToString().Substring(1);
            }

            return loDescription;
        }

    }

}
