/*
 * Reads a voucher XML export into a DataSet and fills one of two grids: local purchases go into
 * GrdTallyImport1 and inter-state sales into GrdTallyImport2. Each importer starts from default
 * element names and replaces them with any non-empty names stored in tblTAGSeeting. It then loads
 * the file with DataSet.ReadXml and walks the voucher table by index, pairing each voucher with
 * ledger or allocation rows through the parent id columns that ReadXml infers. A voucher becomes a
 * grid row only when its tax classification is of the wanted kind and its date lies in the period
 * from ClsCommon. RptTally9 and RptTally7 choose which rate and tax-number tags are read, and
 * GetTypeOfSale supplies the inter-state test. An exception that escapes the row code ends the
 * import with a message box, and rows already added stay in the grid.
 */
using System;
using System.Data;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : Form
    {
        #region XML Import For VAT

        /// <summary>
        /// Rebuilds GrdTallyImport1 from the XML at vPath, adding a row for each voucher that
        /// GetTypeOfPurchase reports as local and whose date lies in the current period. TranType
        /// is only passed on to LoadTransactionXML. Because the grid is cleared first, each call
        /// replaces the previous import rather than appending to it. Before each row's rate columns
        /// are filled, the RptTally9 path assigns the DRRate9 field and the RptTally7 path assigns
        /// DRRate7.
        /// </summary>
        private void TransLocalPurchase(string vPath, string TranType)
        {
            ClsCommon objClsCommon = new ClsCommon();
            // These locals receive the out values of GetLocalPurInformation. Of them, only
            // cDealerType and cGoodsType reach the grid or LoadTransactionXML.
            String cGroupName;
            String cDealerType;
            String cGoodsType;
            String cLedgerName;
            Double nTaxRate = 0;

            try
            {
                // The grid is cleared before any file work, so a file that fails to load leaves it
                // empty instead of still showing the last import.
                GrdTallyImport1.Rows.Clear();

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                //Define Tag Name...............
                string VOUCHER1 = "VOUCHER";
                // These are default table and column names as ReadXml derives them from the
                // element tags, and the settings block may replace several of them. Names ending
                // in .LIST are looked up as tables and plain names as columns. The _ID and _Id
                // names are the relation columns that ReadXml adds to nested tables.
                string ALLLEDGERENTRIESLIST = "ALLLEDGERENTRIES.LIST";
                string EFFECTIVEDATE = "EFFECTIVEDATE";
                string REFERENCE = "REFERENCE";
                string PARTYNAME = "PARTYNAME";
                string VATASSESSABLEVALUE = "VATASSESSABLEVALUE";
                string BASICBUYERSSALESTAXNO = "BASICBUYERSSALESTAXNO";
                string BASICRATEOFINVOICETAXLIST = "BASICRATEOFINVOICETAX.LIST";
                // This column links a ledger-entry row to its child rate rows. It is renamed to
                // LEDGERENTRIES.LIST_ID when the ledger table falls back to that name.
                string ALLLEDGERENTRIESLIST_ID = "ALLLEDGERENTRIES.LIST_ID";
                string BASICRATEOFINVOICETAX = "BASICRATEOFINVOICETAX";
                string AMOUNT = "AMOUNT";
                string VOUCHER_Id = "VOUCHER_Id";
                string TALLYMESSAGE_ID = "TALLYMESSAGE_ID";
                string RATEOFINVOICETAX = "RATEOFINVOICETAX";
                // ReadXml creates a column with the _Text suffix for an element that has both
                // attributes and text, so these names read the element's text content.
                string RATEOFINVOICETAX_Text = "RATEOFINVOICETAX_Text";
                string RATEOFINVOICETAXLIST_Id = "RATEOFINVOICETAX.LIST_Id";
                string BUYERSSALESTAXNO = "BUYERSSALESTAXNO";
                string BUYERSSALESTAXNO_Text = "BUYERSSALESTAXNO_Text";
                string TAXCLASSIFICATIONNAME = "TAXCLASSIFICATIONNAME";
                string INVENTORYALLOCATIONSLIST = "INVENTORYALLOCATIONS.LIST";
                string STOCKITEMNAME = "STOCKITEMNAME";
                string ALLINVENTORYENTRIESLIST = "ALLINVENTORYENTRIES.LIST";
                string ACTUALQTY = "ACTUALQTY";

                //Get Tag Field Name.................
                dt = Con.Execute("Select * From tblTAGSeeting", "DATATAG");
                // Overrides apply only when tblTAGSeeting has rows, and dt is used for nothing but
                // this count. Each setting is fetched by its own query, and an empty result keeps
                // the default.
                if (dt.Rows.Count > 0)
                {
                    // cDefaultTable of rows 1 to 9 names tables. Row 1 sets
                    // INVENTORYALLOCATIONSLIST, rows 2 and 3 set VOUCHER1, rows 4, 5 and 7 set
                    // ALLLEDGERENTRIESLIST, rows 6 and 9 set ALLINVENTORYENTRIESLIST, and row 8
                    // sets BASICRATEOFINVOICETAXLIST. Where several rows feed one name, the
                    // highest non-empty row wins because each later assignment overwrites the
                    // earlier one. For example, a non-empty row 3 replaces whatever row 2 set.
                    String StringLedger = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 1");
                    if (StringLedger != "")
                        INVENTORYALLOCATIONSLIST = StringLedger.Trim();

                    String StringVoucher = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 2");
                    if (StringVoucher != "")
                        VOUCHER1 = StringVoucher.Trim();

                    String StringVoucher1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 3");
                    if (StringVoucher1 != "")
                        VOUCHER1 = StringVoucher1.Trim();

                    String StringGroup = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 4");
                    if (StringGroup != "")
                        ALLLEDGERENTRIESLIST = StringGroup.Trim();

                    String StringGroup1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 5");
                    if (StringGroup1 != "")
                        ALLLEDGERENTRIESLIST = StringGroup1.Trim();

                    String StringTAX = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 6");
                    if (StringTAX != "")
                        ALLINVENTORYENTRIESLIST = StringTAX.Trim();

                    String StringTAX1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 7");
                    if (StringTAX1 != "")
                        ALLLEDGERENTRIESLIST = StringTAX1.Trim();

                    String StringTAX2 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 8");
                    if (StringTAX2 != "")
                        BASICRATEOFINVOICETAXLIST = StringTAX2.Trim();

                    String StringTAX3 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 9");
                    if (StringTAX3 != "")
                        ALLINVENTORYENTRIESLIST = StringTAX3.Trim();

                    // cDefaultTag of the same rows names columns. Row 1 sets STOCKITEMNAME, 2 sets
                    // REFERENCE, 3 sets EFFECTIVEDATE, 4 sets PARTYNAME, 5 sets
                    // BASICBUYERSSALESTAXNO, 6 and 9 set ACTUALQTY (row 9 wins when both are set),
                    // 7 sets VATASSESSABLEVALUE and 8 sets BASICRATEOFINVOICETAX.
                    String StringLedgerName = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 1");
                    if (StringLedgerName != "")
                        STOCKITEMNAME = StringLedgerName.Trim();

                    String StringVoucherType = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 2");
                    if (StringVoucherType != "")
                        REFERENCE = StringVoucherType.Trim();

                    String StringVoucherUnique = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 3");
                    if (StringVoucherUnique != "")
                        EFFECTIVEDATE = StringVoucherUnique.Trim();

                    String StringGroupName = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 4");
                    if (StringGroupName != "")
                        PARTYNAME = StringGroupName.Trim();

                    String StringCST = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 5");
                    if (StringCST != "")
                        BASICBUYERSSALESTAXNO = StringCST.Trim();

                    String StringTAXRATE = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 6");
                    if (StringTAXRATE != "")
                        ACTUALQTY = StringTAXRATE.Trim();

                    String StringTAXABLE = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 7");
                    if (StringTAXABLE != "")
                        VATASSESSABLEVALUE = StringTAXABLE.Trim();

                    String StringTAXRATE1 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 8");
                    if (StringTAXRATE1 != "")
                        BASICRATEOFINVOICETAX = StringTAXRATE1.Trim();

                    String StringTAXRATE2 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 9");
                    if (StringTAXRATE2 != "")
                        ACTUALQTY = StringTAXRATE2.Trim();
                }

                // pGridNo indexes the grid row being filled. Since the grid starts empty and rows
                // are added only inside the loop, it points at the row just added. pGridRow moves
                // in step with it and serves as the ordinal that picks RptTally7 rate rows.
                int pGridNo = 0;
                int pGridRow = 0;
                ds.Clear();
                // ReadXml infers one DataTable per repeated element, named after the tag, so the
                // names set above must match the file's tags exactly. The DataTableCollection
                // string indexer returns null for an unknown name, so a missing table surfaces
                // later as a NullReferenceException that the final catch reports as an invalid
                // file.
                ds.ReadXml(vPath);

                // Both period bounds are written as dd/MM/yyyy text, the same layout used for the
                // voucher date below. All three are therefore parsed back by Convert.ToDateTime
                // under the same culture before they are compared.
                string StartDate = objClsCommon.GetDatePeriodFrom().ToString();
                StartDate = Convert.ToDateTime(StartDate).ToString("dd/MM/yyyy");

                string EndDate = objClsCommon.GetDatePeriodTo().ToString();
                EndDate = Convert.ToDateTime(EndDate).ToString("dd/MM/yyyy");

                // Only the first voucher's VCHTYPE is checked, with an exact, case-sensitive
                // match. An empty voucher table throws here and is reported by the catch.
                if (ds.Tables[VOUCHER1].Rows[0]["VCHTYPE"].ToString() == "Purchase")
                {
                    for (int i = 0; i < ds.Tables[VOUCHER1].Rows.Count; i++)
                    {
                        // When the configured ledger table is absent, the name falls back to
                        // LEDGERENTRIES.LIST. The variable is never reset, so the fallback stays
                        // in force for the remaining vouchers.
                        if (ds.Tables.Contains(ALLLEDGERENTRIESLIST) == false)
                         {
                            ALLLEDGERENTRIESLIST = "LEDGERENTRIES.LIST";
                        }

                        if (ds.Tables.Contains(ALLLEDGERENTRIESLIST))
                        {
                            // The relation column follows the table name, so after the fallback
                            // the child-rate lookup uses LEDGERENTRIES.LIST_ID.
                            if (ALLLEDGERENTRIESLIST == "LEDGERENTRIES.LIST")
                            {
                                ALLLEDGERENTRIESLIST_ID  = "LEDGERENTRIES.LIST_ID";
                            }

                            // Selects the ledger rows whose VOUCHER_Id equals this voucher's
                            // TALLYMESSAGE_ID and whose assessable value is not empty. With the
                            // default names and an id of 3, the filter reads VOUCHER_Id=3 and
                            // VATASSESSABLEVALUE<>''. Only dr[0] is used later, so extra matches
                            // are ignored, and a voucher with no match adds no row.
                            DataRow[] dr = ds.Tables[ALLLEDGERENTRIESLIST].Select(VOUCHER_Id + "=" + ds.Tables[VOUCHER1].Rows[i][TALLYMESSAGE_ID].ToString() + " and " + VATASSESSABLEVALUE + "<>''");
                            if (dr.Length > 0)
                            {
                                string Effective_Date = (ds.Tables[VOUCHER1].Rows[i][EFFECTIVEDATE].ToString() ?? "");
                                // EFFECTIVEDATE is expected as eight digits in yyyyMMdd order. The
                                // Substring calls reorder it into dd/MM/yyyy, taking characters
                                // 6-7 as the day, 4-5 as the month and 0-3 as the year. A value
                                // shorter than eight characters throws
                                // ArgumentOutOfRangeException, and the outer catch shows that
                                // message.
                                Effective_Date = Effective_Date.ToString().Substring(6, 2) + "/" + Effective_Date.ToString().Substring(4, 2) + "/" + Effective_Date.ToString().Substring(0, 4);

                                // The local test reads the ledger row at the voucher's own index i
                                // rather than the matched dr rows. This relies on the ledger table
                                // holding its rows in voucher order.
                                if (GetTypeOfPurchase(ds.Tables[ALLLEDGERENTRIESLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "") == ePurchaseClass.enumLocal)
                                    {
                                    // Both bounds are inclusive, so a voucher dated exactly on
                                    // StartDate or EndDate is kept. A voucher outside the period
                                    // adds no row and leaves pGridNo and pGridRow unchanged.
                                    if (Convert.ToDateTime(Effective_Date) >= Convert.ToDateTime(StartDate) && Convert.ToDateTime(Effective_Date) <= Convert.ToDateTime(EndDate))
                                    {

                                        // Rows.Add(1) appends exactly one empty row, and pGridNo
                                        // now indexes it.
                                        GrdTallyImport1.Rows.Add(1);

                                        // RptTally9 takes rates from BASICRATEOFINVOICETAX.LIST
                                        // rows tied to the matched ledger entry, while RptTally7
                                        // takes them from RATEOFINVOICETAX by row ordinal. If
                                        // neither is checked, no rate table is read and column 14
                                        // stays empty.
                                        if (RptTally9.Checked)
                                        {
                                            if (ds.Tables.Contains(BASICRATEOFINVOICETAXLIST))
                                            {
                                                if (ds.Tables[ALLLEDGERENTRIESLIST].Columns.Contains(ALLLEDGERENTRIESLIST_ID))
                                                {
                                                    if (ds.Tables.Contains(BASICRATEOFINVOICETAXLIST))
                                                    {
                                                        if (ds.Tables[BASICRATEOFINVOICETAXLIST].Columns.Contains(ALLLEDGERENTRIESLIST_ID))
                                                        {
                                                            // Selects the rate rows whose ledger-list id equals
                                                            // that of the first matched ledger row dr[0], read
                                                            // through the column's ordinal. Column 14 later
                                                            // reads DRRate9[0], so at least one such rate row
                                                            // must exist.
                                                            DRRate9  = ds.Tables[BASICRATEOFINVOICETAXLIST].Select(ALLLEDGERENTRIESLIST_ID + "=" + dr[0].ItemArray[ds.Tables[ALLLEDGERENTRIESLIST].Columns[ALLLEDGERENTRIESLIST_ID].Ordinal].ToString() + " ");    //LEDGERENTRIES.LIST_ID
                                                        }
                                                        else
                                                        {
                                                            // A missing link column ends the whole import with
                                                            // return. Rows added so far stay in the grid,
                                                            // including the empty row just appended.
                                                            MessageBox.Show(ALLLEDGERENTRIESLIST_ID + " Field Not Find In Table " + BASICRATEOFINVOICETAXLIST, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                            return;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // This is the same early return as above, taken when
                                                    // the ledger table itself lacks the link column.
                                                    MessageBox.Show(ALLLEDGERENTRIESLIST_ID + " Field Not Find In Table " + ALLLEDGERENTRIESLIST, "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                                    return;
                                                }
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (ds.Tables.Contains(RATEOFINVOICETAX))
                                            {
                                                // Matches rate rows on RATEOFINVOICETAX.LIST_Id
                                                // against pGridRow, the number of rows added before
                                                // this one. So the first grid row takes rate rows
                                                // with id 0, the second takes id 1, and so on,
                                                // whatever the voucher index.
                                                DRRate7  = ds.Tables[RATEOFINVOICETAX].Select(RATEOFINVOICETAXLIST_Id + "=" + pGridRow.ToString() + " ");
                                            }
                                        }

                                        // Column 0 holds a one-based serial number, so the first
                                        // row shows 1.
                                        GrdTallyImport1[0, pGridNo].Value = (pGridNo + 1).ToString();
                                        // When ledger row i carries no classification, the next
                                        // ledger row's classification is used for the lookup. The
                                        // result fills the dealer type and goods type written to
                                        // columns 4 and 9.
                                        if (ds.Tables[ALLLEDGERENTRIESLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() == "")
                                        {
                                            GetLocalPurInformation(ds.Tables[ALLLEDGERENTRIESLIST].Rows[i + 1][TAXCLASSIFICATIONNAME].ToString() ?? "", out cGroupName, out cLedgerName, out cGoodsType, out cDealerType, out  nTaxRate);
                                        }
                                        else
                                            {
                                            GetLocalPurInformation(ds.Tables[ALLLEDGERENTRIESLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "", out cGroupName, out cLedgerName, out cGoodsType, out cDealerType, out  nTaxRate);
                                        }
                                        // When an inventory-allocation table exists, the stock
                                        // item comes from its row i. The empty catch leaves column
                                        // 1 blank if that row or value cannot be read, instead of
                                        // ending the import.
                                        if (ds.Tables.Contains(INVENTORYALLOCATIONSLIST))
                                        {
                                            if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(STOCKITEMNAME))
                                            {
                                                try
                                                {
                                                    GrdTallyImport1[1, pGridNo].Value = (ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][STOCKITEMNAME].ToString() ?? "");
                                                }
                                                catch { }
                                            }
                                        }
                                        else if (ds.Tables.Contains(ALLINVENTORYENTRIESLIST))
                                        {
                                            // With no allocation table but an inventory-entry
                                            // table, the file is handed to LoadTransactionXML
                                            // starting at the current grid row. The break then
                                            // leaves the voucher loop, so no later voucher is
                                            // processed by this method.
                                            LoadTransactionXML(vPath, TranType, pGridNo, Effective_Date, cDealerType, cGoodsType);
                                            break;
                                        }
                                        // REFERENCE fills column 2 under the same rule as the
                                        // stock item: a failed read is swallowed and the cell
                                        // stays blank.
                                        if (ds.Tables[VOUCHER1].Columns.Contains(REFERENCE))
                                        {
                                            try
                                            {
                                                GrdTallyImport1[2, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][REFERENCE].ToString() ?? "");
                                            }
                                            catch { }
                                        }
                                        // The date built above is parsed again and written as
                                        // dd/MM/yyyy, so column 3 uses the same layout as the
                                        // period bounds.
                                        GrdTallyImport1[3, pGridNo].Value = Convert.ToDateTime(Convert.ToString(Effective_Date ?? "")).ToString("dd/MM/yyyy");

                                        GrdTallyImport1[4, pGridNo].Value = cDealerType;
                                        // Column 5 always receives this fixed text on purchase
                                        // rows.
                                        GrdTallyImport1[5, pGridNo].Value = "Purchase Own A/c";
                                        if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                        {
                                            if ((ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "") == "")
                                            {
                                                GrdTallyImport1[7, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                            }
                                            else
                                            {
                                                // When PARTYNAME holds a value, column 7 is read
                                                // from the PARTYLEDGERNAME column instead. The
                                                // variable is then set back so that the next voucher
                                                // tests PARTYNAME again.
                                                PARTYNAME = "PARTYLEDGERNAME";
                                                GrdTallyImport1[7, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                                PARTYNAME = "PARTYNAME";
                                            }
                                        }
                                        else
                                            {
                                            // Here the variable is not set back, so from this
                                            // voucher on, the column test above starts with
                                            // PARTYLEDGERNAME.
                                            PARTYNAME = "PARTYLEDGERNAME";
                                            if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                            {
                                                GrdTallyImport1[7, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                            }
                                        }
                                        // The tax number for column 8 comes from the voucher row
                                        // under RptTally9. Under RptTally7 it comes from the _Text
                                        // column of the separate BUYERSSALESTAXNO table at the
                                        // same index i.
                                        if (RptTally9.Checked)
                                        {
                                            if (ds.Tables[VOUCHER1].Columns.Contains(BASICBUYERSSALESTAXNO))
                                            {
                                                GrdTallyImport1[8, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][BASICBUYERSSALESTAXNO ].ToString() ?? "");    //USE IN VAT
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (ds.Tables.Contains(BUYERSSALESTAXNO))
                                            {
                                                if (ds.Tables[BUYERSSALESTAXNO].Columns.Contains(BUYERSSALESTAXNO_Text))
                                                {
                                                    GrdTallyImport1[8, pGridNo].Value = (ds.Tables[BUYERSSALESTAXNO].Rows[i][BUYERSSALESTAXNO_Text].ToString() ?? "");    //USE IN VAT
                                                }
                                            }
                                        }
                                        GrdTallyImport1[9, pGridNo].Value = cGoodsType;
                                        if (ds.Tables.Contains(INVENTORYALLOCATIONSLIST))
                                        {
                                            // Column 12 gets FindUnitsNum and column 20 gets
                                            // FindUnitsLett of the same ACTUALQTY text from
                                            // allocation row i. Both checks test the same column,
                                            // so either both cells are filled or neither is.
                                            if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                            {
                                                GrdTallyImport1[12, pGridNo].Value = FindUnitsNum(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                            }
                                            if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                            {
                                                GrdTallyImport1[20, pGridNo].Value = FindUnitsLett(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                            }
                                        }

                                        // Column 13 holds the absolute assessable value of dr[0]
                                        // as parsed by ClsCommon.val. For example, if val returns
                                        // -2500, the cell shows 2500.
                                        GrdTallyImport1[13, pGridNo].Value = Math.Abs(ClsCommon.val(dr[0].ItemArray[ds.Tables[ALLLEDGERENTRIESLIST].Columns[VATASSESSABLEVALUE].Ordinal].ToString() ?? ""));

                                        // Under RptTally9, column 14 is the rate from the first
                                        // selected rate row. Column 15 is RATEOFADDLVAT of ledger
                                        // row i, read from the fixed table name LEDGERENTRIES.LIST
                                        // rather than the configured one, so that table and column
                                        // must exist on this path.
                                        if (RptTally9.Checked)
                                        {
                                            GrdTallyImport1[14, pGridNo].Value = DRRate9[0].ItemArray[ds.Tables[BASICRATEOFINVOICETAXLIST].Columns[BASICRATEOFINVOICETAX].Ordinal].ToString().Trim() ?? "";
                                            GrdTallyImport1[15, pGridNo].Value = ds.Tables["LEDGERENTRIES.LIST"].Rows[i]["RATEOFADDLVAT"].ToString() ?? "";
                                        }
                                        else if (RptTally7.Checked)
                                        {                       
                                            if (DRRate7 != null)      //If No Data In RATEOFINVOICETAX Tag then DRRate7 == null
                                            {
                                                GrdTallyImport1[14, pGridNo].Value = DRRate7[0].ItemArray[ds.Tables[RATEOFINVOICETAX].Columns[RATEOFINVOICETAX_Text].Ordinal].ToString().Trim() ?? "";
                                            }
                                        }

                                        // Column 16 holds the absolute AMOUNT of dr[0]. AMOUNT is
                                        // never taken from tblTAGSeeting, so the ledger table must
                                        // have a column with exactly that name.
                                        GrdTallyImport1[16, pGridNo].Value =  Math.Abs(ClsCommon.val(dr[0].ItemArray[ds.Tables[ALLLEDGERENTRIESLIST].Columns[AMOUNT].Ordinal].ToString() ?? ""));

                                        // Both counters advance only after a row is fully filled.
                                        // This keeps pGridNo on the next free row and pGridRow on
                                        // the next RptTally7 rate id.
                                        pGridNo++;
                                        pGridRow++;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // When neither the configured table nor the fallback exists, the
                            // voucher adds no row and the fallback name is kept.
                            ALLLEDGERENTRIESLIST = "LEDGERENTRIES.LIST";
                        }

                    }
                }
                else
                {
                    // Shown when the first voucher's type is not Purchase. Nothing is added to the
                    // cleared grid.
                    MessageBox.Show("Invalid Transaction Xml File. Please Select Purchase Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            catch (Exception Ex)
            {
                // Only an exception whose message is exactly the runtime's null-reference text
                // gets the generic invalid-file notice; this covers a missing table. Any other
                // failure, such as a bad row index or an unparsable date, shows its own message.
                // In either case the import stops and earlier rows remain.
                if (Ex.Message == "Object reference not set to an instance of an object.")
                {
                    MessageBox.Show(" Invalid Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(Ex.Message);
                }
            }
          }

        /// <summary>
        /// Rebuilds GrdTallyImport2 from the XML at vPath with the vouchers that GetTypeOfSale
        /// marks as inter-state and whose date lies in the current period. When the file has
        /// ACCOUNTINGALLOCATIONS.LIST, that table supplies the classification and amount; otherwise
        /// the ledger table does. The two branches fill the same columns in the same order, and
        /// TranType is not used.
        /// </summary>
        private void TransInterstateSale(string vPath, string TranType)
        {
            ClsCommon objClsCommon = new ClsCommon();
            String cGroupName;
            String cLedgerName;
            String cDealerType;
            String cGoodsType;
            String cSaleType;
            Double nTaxRate = 0;
            // nAdditionalRate, cGroupName and cLedgerName only receive GetISSaleInfo output. The
            // grid uses cDealerType, cSaleType, cGoodsType and nTaxRate.
            Double nAdditionalRate = 0;

            try
            {
                // As in the purchase import, the grid is cleared before anything can fail.
                GrdTallyImport2.Rows.Clear();

                DataSet ds = new DataSet();
                DataTable dt = new DataTable();

                //Define Tag Name...............
                string VOUCHER1 = "VOUCHER";
                // These defaults differ from the purchase import. The ledger table starts as
                // LEDGERENTRIES.LIST, and INVENTORYALLOCATIONSLIST starts with the same name as
                // ALLINVENTORYENTRIESLIST, so both read one table unless tblTAGSeeting changes one
                // of them.
                string ALLLEDGERENTRIESLIST = "LEDGERENTRIES.LIST";
                string EFFECTIVEDATE = "EFFECTIVEDATE";
                string REFERENCE = "REFERENCE";
                string PARTYNAME = "PARTYNAME";
                string VATASSESSABLEVALUE = "VATASSESSABLEVALUE";
                string BASICBUYERSSALESTAXNO = "BASICBUYERSSALESTAXNO";
                string BASICRATEOFINVOICETAXLIST = "BASICRATEOFINVOICETAX.LIST";
                string BASICRATEOFINVOICETAX = "BASICRATEOFINVOICETAX";
                string AMOUNT = "AMOUNT";
                string VOUCHER_Id = "VOUCHER_Id";
                string RATEOFINVOICETAX = "RATEOFINVOICETAX";
                string RATEOFINVOICETAX_Text = "RATEOFINVOICETAX_Text";
                string RATEOFINVOICETAXLIST_Id = "RATEOFINVOICETAX.LIST_Id";
                string BUYERSSALESTAXNO = "BUYERSSALESTAXNO";
                string BUYERSSALESTAXNO_Text = "BUYERSSALESTAXNO_Text";
                string ALLINVENTORYENTRIESLIST = "ALLINVENTORYENTRIES.LIST";
                string STOCKITEMNAME = "STOCKITEMNAME";
                // When present, the accounting-allocation table takes precedence over the ledger
                // table. Like the relation column below, its name is never taken from
                // tblTAGSeeting.
                string ACCOMTINGALLOCATIONSLIST = "ACCOUNTINGALLOCATIONS.LIST";
                // This relation column matches allocation or ledger rows to a voucher. The voucher
                // side of the match is the voucher's own VOUCHER_Id column, not TALLYMESSAGE_ID as
                // in the purchase import.
                string ALLINVENTORYENTRIESLIST_Id = "ALLINVENTORYENTRIES.LIST_Id";
                string TAXCLASSIFICATIONNAME = "TAXCLASSIFICATIONNAME";
                string INVENTORYALLOCATIONSLIST = "ALLINVENTORYENTRIES.LIST";
                string ACTUALQTY = "ACTUALQTY";

                //Get Tag Field Name.................
                dt = Con.Execute("Select * From tblTAGSeeting", "DATATAG");
                // The settings match the purchase import, except that cDefaultTable row 1 names
                // the inventory-entry table and rows 6 and 9 name the allocation table, the
                // reverse of the purchase mapping. Where rows share a target, the highest
                // non-empty row still wins.
                if (dt.Rows.Count > 0)
                {
                    String StringLedger = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 1");
                    if (StringLedger != "")
                        ALLINVENTORYENTRIESLIST = StringLedger.Trim();

                    String StringVoucher = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 2");
                    if (StringVoucher != "")
                        VOUCHER1 = StringVoucher.Trim();

                    String StringVoucher1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 3");
                    if (StringVoucher1 != "")
                        VOUCHER1 = StringVoucher1.Trim();

                    String StringGroup = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 4");
                    if (StringGroup != "")
                        ALLLEDGERENTRIESLIST = StringGroup.Trim();

                    String StringGroup1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 5");
                    if (StringGroup1 != "")
                        ALLLEDGERENTRIESLIST = StringGroup1.Trim();

                    String StringTAX = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 6");
                    if (StringTAX != "")
                        INVENTORYALLOCATIONSLIST = StringTAX.Trim();

                    String StringTAX1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 7");
                    if (StringTAX1 != "")
                        ALLLEDGERENTRIESLIST = StringTAX1.Trim();

                    String StringTAX2 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 8");
                    if (StringTAX2 != "")
                        BASICRATEOFINVOICETAXLIST = StringTAX2.Trim();

                    String StringTAX3 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 9");
                    if (StringTAX3 != "")
                        INVENTORYALLOCATIONSLIST = StringTAX3.Trim();

                    // The cDefaultTag rows map to the same column names as in the purchase import.
                    String StringLedgerName = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 1");
                    if (StringLedgerName != "")
                        STOCKITEMNAME = StringLedgerName.Trim();

                    String StringVoucherType = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 2");
                    if (StringVoucherType != "")
                        REFERENCE = StringVoucherType.Trim();

                    String StringVoucherUnique = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 3");
                    if (StringVoucherUnique != "")
                        EFFECTIVEDATE = StringVoucherUnique.Trim();

                    String StringGroupName = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 4");
                    if (StringGroupName != "")
                        PARTYNAME = StringGroupName.Trim();

                    String StringCST = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 5");
                    if (StringCST != "")
                        BASICBUYERSSALESTAXNO = StringCST.Trim();

                    String StringTAXRATE = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 6");
                    if (StringTAXRATE != "")
                        ACTUALQTY = StringTAXRATE.Trim();

                    String StringTAXABLE = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 7");
                    if (StringTAXABLE != "")
                        VATASSESSABLEVALUE = StringTAXABLE.Trim();

                    String StringTAXRATE1 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 8");
                    if (StringTAXRATE1 != "")
                        BASICRATEOFINVOICETAX = StringTAXRATE1.Trim();

                    String StringTAXRATE2 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 9");
                    if (StringTAXRATE2 != "")
                        ACTUALQTY = StringTAXRATE2.Trim();
                }

                int pGridNo = 0;
                int pGridRow = 0;
                ds.Clear();
                // ReadXml infers tables from the tags exactly as in the purchase import, so a
                // missing table again reaches the catch as a null reference.
                ds.ReadXml(vPath);

                // The bounds are built the same way as in the purchase import, so the voucher date
                // and both bounds parse under the same culture.
                string StartDate = objClsCommon.GetDatePeriodFrom().ToString();
                StartDate = Convert.ToDateTime(StartDate).ToString("dd/MM/yyyy");

                string EndDate = objClsCommon.GetDatePeriodTo().ToString();
                EndDate = Convert.ToDateTime(EndDate).ToString("dd/MM/yyyy");

                // Only the first voucher's VCHTYPE is tested, here against the exact text Sales.
                if (ds.Tables[VOUCHER1].Rows[0]["VCHTYPE"].ToString() == "Sales")
                {
                    for (int i = 0; i < ds.Tables[VOUCHER1].Rows.Count; i++)
                    {
                        // The allocation table is checked for each voucher. If it exists, the
                        // ledger branch is never used for this file.
                        if (ds.Tables.Contains(ACCOMTINGALLOCATIONSLIST))
                        {
                            // The classification is read from allocation row i, the voucher's own
                            // index. Only an exact match in GetTypeOfSale's list yields
                            // inter-state.
                            if (GetTypeOfSale(ds.Tables[ACCOMTINGALLOCATIONSLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "") == eSaleClass.enumInterState)
                            {
                                // Selects allocation rows whose ALLINVENTORYENTRIES.LIST_Id equals
                                // the voucher's VOUCHER_Id and whose AMOUNT is not empty. For a
                                // voucher id of 2, the filter text is
                                // ALLINVENTORYENTRIES.LIST_Id=2 and AMOUNT<>''. A voucher with no
                                // match adds no row.
                                DataRow[] dr = ds.Tables[ACCOMTINGALLOCATIONSLIST].Select("" + ALLINVENTORYENTRIESLIST_Id + "=" + ds.Tables[VOUCHER1].Rows[i][VOUCHER_Id].ToString() + " and " + AMOUNT + "<>''"); 
                                if (dr.Length > 0)
                                {
                                    string Effective_Date = (ds.Tables[VOUCHER1].Rows[i][EFFECTIVEDATE].ToString() ?? "");
                                    // This is the same yyyyMMdd to dd/MM/yyyy reordering as in the
                                    // purchase import. A value shorter than eight characters
                                    // throws and ends the import.
                                    Effective_Date = Effective_Date.ToString().Substring(6, 2) + "/" + Effective_Date.ToString().Substring(4, 2) + "/" + Effective_Date.ToString().Substring(0, 4);

                                    // Both bounds are inclusive. Vouchers outside the period add
                                    // no row and leave both counters unchanged.
                                    if (Convert.ToDateTime(Effective_Date) >= Convert.ToDateTime(StartDate) && Convert.ToDateTime(Effective_Date) <= Convert.ToDateTime(EndDate))
                                    {
                                        GrdTallyImport2.Rows.Add(1);

                                        GrdTallyImport2[0, pGridNo].Value = (pGridNo + 1).ToString();

                                        // Unlike the purchase import, there is no try/catch here.
                                        // If row i is missing from the inventory table, the import
                                        // ends through the outer catch.
                                        if (ds.Tables.Contains(ALLINVENTORYENTRIESLIST))
                                        {
                                            if (ds.Tables[ALLINVENTORYENTRIESLIST].Columns.Contains(STOCKITEMNAME))
                                            {
                                                GrdTallyImport2[1, pGridNo].Value = (ds.Tables[ALLINVENTORYENTRIESLIST].Rows[i][STOCKITEMNAME].ToString() ?? "");
                                            }
                                        }

                                        if (ds.Tables[VOUCHER1].Columns.Contains(REFERENCE))
                                        {
                                            GrdTallyImport2[2, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][REFERENCE].ToString() ?? "");
                                        }
                                        GrdTallyImport2[3, pGridNo].Value = Convert.ToDateTime(Convert.ToString(Effective_Date ?? "")).ToString("dd/MM/yyyy");
                                        // This placeholder is replaced by cSaleType on the same
                                        // row once GetISSaleInfo has run.
                                        GrdTallyImport2[7, pGridNo].Value = "Sales Own A/c";

                                        // Column 4 takes PARTYNAME, or PARTYLEDGERNAME when the
                                        // voucher table lacks it. The switch is not undone, so
                                        // later vouchers test PARTYLEDGERNAME first.
                                        if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                        {
                                            GrdTallyImport2[4, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                        }
                                        else
                                            {
                                            PARTYNAME = "PARTYLEDGERNAME";
                                            if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                            {
                                                GrdTallyImport2[4, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                            }
                                        }
                                        // This table is indexed without a Contains check, so on
                                        // this path the allocation table must exist. Otherwise the
                                        // null table raises the exception that the catch reports
                                        // as an invalid file.
                                        if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                        {
                                            GrdTallyImport2[9, pGridNo].Value = FindUnitsNum(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                        }

                                        // Under RptTally9, column 5 comes from the voucher row.
                                        // With neither option checked, it stays empty and only
                                        // cDealerType can fill column 6.
                                        if (RptTally9.Checked)
                                        {
                                            if (ds.Tables[VOUCHER1].Columns.Contains(BASICBUYERSSALESTAXNO))
                                            {
                                                GrdTallyImport2[5, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][BASICBUYERSSALESTAXNO].ToString() ?? "");    //USE IN VAT
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (ds.Tables.Contains(BUYERSSALESTAXNO))
                                            {
                                                if (ds.Tables[BUYERSSALESTAXNO].Columns.Contains(BUYERSSALESTAXNO_Text))
                                                {
                                                    GrdTallyImport2[5, pGridNo].Value = (ds.Tables[BUYERSSALESTAXNO].Rows[i - 1][BUYERSSALESTAXNO_Text].ToString() ?? "");    //USE IN VAT
                                                }
                                            }
                                        }

                                        // GetISSaleInfo receives the same classification text that
                                        // passed GetTypeOfSale. It returns the dealer, sale and
                                        // goods types and the default rate through out parameters.
                                        GetISSaleInfo(ds.Tables[ACCOMTINGALLOCATIONSLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "", out cGroupName, out cLedgerName, out cGoodsType, out cDealerType, out cSaleType, out nTaxRate, out nAdditionalRate);

                                        // A class-specific dealer type wins. Otherwise the party is
                                        // marked "Registered" when a tax number was filled in
                                        // column 5 above, so column 5 must be set first.
                                        if (cDealerType != "")
                                        {
                                            GrdTallyImport2[6, pGridNo].Value = cDealerType;
                                        }
                                        else if (!string.IsNullOrEmpty(Convert.ToString(GrdTallyImport2[5, pGridNo].Value)))
                                        {
                                            GrdTallyImport2[6, pGridNo].Value = "Registered";
                                        }

                                        GrdTallyImport2[7, pGridNo].Value = cSaleType;
                                        GrdTallyImport2[8, pGridNo].Value = cGoodsType;
                                        // Column 15 is first seeded with nTaxRate, then overwritten
                                        // by the rate tags below when they are present.
                                        GrdTallyImport2[15, pGridNo].Value = nTaxRate.ToString();   //1st Rate may Zero

                                        // Columns 12 and 14 both receive the raw AMOUNT text of
                                        // dr[0], with its sign kept and not parsed. The tax
                                        // calculation uses column 14.
                                        if (ds.Tables.Contains(ACCOMTINGALLOCATIONSLIST))
                                        {
                                            if (ds.Tables[ACCOMTINGALLOCATIONSLIST].Columns.Contains(AMOUNT))
                                            {
                                                if (dr.Length != 0)
                                                {
                                                    GrdTallyImport2[12, pGridNo].Value = (dr[0].ItemArray[ds.Tables[ACCOMTINGALLOCATIONSLIST].Columns[AMOUNT].Ordinal].ToString() ?? "");
                                                    GrdTallyImport2[14, pGridNo].Value = (dr[0].ItemArray[ds.Tables[ACCOMTINGALLOCATIONSLIST].Columns[AMOUNT].Ordinal].ToString() ?? "");
                                                }
                                            }
                                        }

                                        // Column 17 gets FindUnitsLett of allocation row i's
                                        // quantity, the counterpart of the FindUnitsNum value in
                                        // column 9.
                                        if (ds.Tables.Contains(INVENTORYALLOCATIONSLIST))
                                        {
                                            if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                            {
                                                GrdTallyImport2[17, pGridNo].Value = FindUnitsLett(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                            }
                                        }

                                        if (RptTally9.Checked)
                                        {
                                            // The rate is read by voucher index only when that
                                            // many rate rows exist. Otherwise the nTaxRate value
                                            // stays.
                                            if (!(i >= ds.Tables[BASICRATEOFINVOICETAXLIST].Rows.Count))
                                            {
                                                GrdTallyImport2[15, pGridNo].Value = (ds.Tables[BASICRATEOFINVOICETAXLIST].Rows[i][BASICRATEOFINVOICETAX].ToString() ?? "");
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            // Under RptTally7, the rate row is chosen by pGridRow,
                                            // the number of rows already added. So the first kept
                                            // voucher reads rate row 0 whatever its voucher index.
                                            if (ds.Tables.Contains(RATEOFINVOICETAX))
                                            {
                                                if (ds.Tables[RATEOFINVOICETAX].Columns.Contains(RATEOFINVOICETAX_Text))
                                                {
                                                    GrdTallyImport2[15, pGridNo].Value = (ds.Tables[RATEOFINVOICETAX].Rows[pGridRow][RATEOFINVOICETAX_Text].ToString().Trim() ?? "");
                                                }
                                            }
                                        }
                                        //Return, While gridrow 15 and want data from Ledger is null.
                                        if (GrdTallyImport2[15, pGridNo].Value == null)
                                            GrdTallyImport2[15, pGridNo].Value = "0";

                                        // Column 16 is the tax: amount times rate divided by 100,
                                        // each value parsed by ClsCommon.val from the cell text.
                                        // For example, if the amount parses to 1000 and the rate
                                        // to 5, the cell gets 50.
                                        GrdTallyImport2[16, pGridNo].Value = (ClsCommon.val(Convert.ToString(GrdTallyImport2[14, pGridNo].Value)) * ClsCommon.val(Convert.ToString(GrdTallyImport2[15, pGridNo].Value)) / 100).ToString();

                                        // As in the purchase import, both counters advance only
                                        // after the row is complete, so the next kept voucher
                                        // fills the next free row.
                                        pGridNo++;
                                        pGridRow++;
                                    }
                                }
                            }
                        }
                        else if (ds.Tables.Contains(ALLLEDGERENTRIESLIST))
                        {
                            // This ledger branch runs only when the file has no allocation table.
                            // The classification, the voucher match and the amount all come from
                            // the ledger table, and the steps mirror the branch above one for one.
                            if (GetTypeOfSale(ds.Tables[ALLLEDGERENTRIESLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "") == eSaleClass.enumInterState)
                            {
                                // This is the same match as above, applied to ledger rows. The
                                // ledger table must have an ALLINVENTORYENTRIES.LIST_Id column;
                                // otherwise Select throws and the import ends with that message.
                                DataRow[] dr = ds.Tables[ALLLEDGERENTRIESLIST].Select("" + ALLINVENTORYENTRIESLIST_Id + "=" + ds.Tables[VOUCHER1].Rows[i][VOUCHER_Id].ToString() + " and " + AMOUNT + "<>''"); 
                                if (dr.Length > 0)
                                {
                                    string Effective_Date = (ds.Tables[VOUCHER1].Rows[i][EFFECTIVEDATE].ToString() ?? "");
                                    Effective_Date = Effective_Date.ToString().Substring(6, 2) + "/" + Effective_Date.ToString().Substring(4, 2) + "/" + Effective_Date.ToString().Substring(0, 4);

                                    if (Convert.ToDateTime(Effective_Date) >= Convert.ToDateTime(StartDate) && Convert.ToDateTime(Effective_Date) <= Convert.ToDateTime(EndDate))
                                    {
                                        GrdTallyImport2.Rows.Add(1);
                                        GrdTallyImport2[0, pGridNo].Value = (pGridNo + 1).ToString();

                                        // The stock item, reference, date and party are handled as
                                        // in the allocation branch, with the inventory row again
                                        // taken by voucher index i.
                                        if (ds.Tables.Contains(ALLINVENTORYENTRIESLIST))
                                        {
                                            if (ds.Tables[ALLINVENTORYENTRIESLIST].Columns.Contains(STOCKITEMNAME))
                                            {
                                                GrdTallyImport2[1, pGridNo].Value = (ds.Tables[ALLINVENTORYENTRIESLIST].Rows[i][STOCKITEMNAME].ToString() ?? "");
                                            }
                                        }

                                        if (ds.Tables[VOUCHER1].Columns.Contains(REFERENCE))
                                        {
                                            GrdTallyImport2[2, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][REFERENCE].ToString() ?? "");
                                        }
                                        GrdTallyImport2[3, pGridNo].Value = Convert.ToDateTime(Convert.ToString(Effective_Date ?? "")).ToString("dd/MM/yyyy");
                                        GrdTallyImport2[7, pGridNo].Value = "Sales Own A/c";

                                        if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                        {
                                            GrdTallyImport2[4, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                        }
                                        else
                                        {
                                            PARTYNAME = "PARTYLEDGERNAME";
                                            if (ds.Tables[VOUCHER1].Columns.Contains(PARTYNAME))
                                            {
                                                GrdTallyImport2[4, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][PARTYNAME].ToString() ?? "");
                                            }
                                        }

                                        // As in the allocation branch, this table is indexed
                                        // without a Contains check and must exist.
                                        if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                        {
                                            GrdTallyImport2[9, pGridNo].Value = FindUnitsNum(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                        }

                                        if (RptTally9.Checked)
                                        {
                                            if (ds.Tables[VOUCHER1].Columns.Contains(BASICBUYERSSALESTAXNO))
                                            {
                                                GrdTallyImport2[5, pGridNo].Value = (ds.Tables[VOUCHER1].Rows[i][BASICBUYERSSALESTAXNO].ToString() ?? "");    //USE IN VAT
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (ds.Tables.Contains(BUYERSSALESTAXNO))
                                            {
                                                if (ds.Tables[BUYERSSALESTAXNO].Columns.Contains(BUYERSSALESTAXNO_Text))
                                                {
                                                    GrdTallyImport2[5, pGridNo].Value = (ds.Tables[BUYERSSALESTAXNO].Rows[i - 1][BUYERSSALESTAXNO_Text].ToString() ?? "");    //USE IN VAT
                                                }
                                            }
                                        }

                                        GetISSaleInfo(ds.Tables[ALLLEDGERENTRIESLIST].Rows[i][TAXCLASSIFICATIONNAME].ToString() ?? "", out cGroupName, out cLedgerName, out cGoodsType, out cDealerType, out cSaleType, out nTaxRate, out nAdditionalRate);

                                        // The dealer-type rule matches the allocation branch:
                                        // cDealerType wins, and otherwise a non-empty tax number
                                        // in column 5 marks the row Registered.
                                        if (cDealerType != "")
                                        {
                                            GrdTallyImport2[6, pGridNo].Value = cDealerType;
                                        }
                                        else if (!string.IsNullOrEmpty(Convert.ToString(GrdTallyImport2[5, pGridNo].Value)))
                                        {
                                            GrdTallyImport2[6, pGridNo].Value = "Registered";
                                        }

                                        GrdTallyImport2[7, pGridNo].Value = cSaleType;
                                        GrdTallyImport2[8, pGridNo].Value = cGoodsType;
                                        GrdTallyImport2[15, pGridNo].Value = nTaxRate.ToString();   //1st Rate may Zero

                                        if (ds.Tables.Contains(ALLLEDGERENTRIESLIST))
                                        {
                                            // This check uses the literal AMOUNT rather than the
                                            // AMOUNT variable. Both hold the same text, since the
                                            // variable is never reassigned.
                                            if (ds.Tables[ALLLEDGERENTRIESLIST].Columns.Contains("AMOUNT"))
                                            {
                                                if (dr.Length != 0)
                                                {
                                                    GrdTallyImport2[12, pGridNo].Value = (dr[0].ItemArray[ds.Tables[ALLLEDGERENTRIESLIST].Columns[AMOUNT].Ordinal].ToString() ?? "");
                                                    GrdTallyImport2[14, pGridNo].Value = (dr[0].ItemArray[ds.Tables[ALLLEDGERENTRIESLIST].Columns[AMOUNT].Ordinal].ToString() ?? "");
                                                }
                                            }
                                        }

                                        if (ds.Tables.Contains(INVENTORYALLOCATIONSLIST))
                                        {
                                            if (ds.Tables[INVENTORYALLOCATIONSLIST].Columns.Contains(ACTUALQTY))
                                            {
                                                GrdTallyImport2[17, pGridNo].Value = FindUnitsLett(ds.Tables[INVENTORYALLOCATIONSLIST].Rows[i][ACTUALQTY].ToString() ?? "");
                                            }
                                        }

                                        if (RptTally9.Checked)
                                        {
                                            // Under RptTally9, BASICRATEOFINVOICETAXLIST must
                                            // exist, because Rows.Count is read without a Contains
                                            // check. For example, with three rate rows, vouchers 0
                                            // to 2 read their own rate row and voucher 3 keeps
                                            // nTaxRate.
                                            if (!(i >= ds.Tables[BASICRATEOFINVOICETAXLIST].Rows.Count))
                                            {
                                                GrdTallyImport2[15, pGridNo].Value = (ds.Tables[BASICRATEOFINVOICETAXLIST].Rows[i][BASICRATEOFINVOICETAX].ToString() ?? "");
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (ds.Tables.Contains(RATEOFINVOICETAX))
                                            {
                                                if (ds.Tables[RATEOFINVOICETAX].Columns.Contains(RATEOFINVOICETAX_Text))
                                                {
                                                    GrdTallyImport2[15, pGridNo].Value = (ds.Tables[RATEOFINVOICETAX].Rows[pGridRow][RATEOFINVOICETAX_Text].ToString().Trim() ?? "");
                                                }
                                            }
                                        }

                                        //Return, While gridrow 15 and want data from Ledger is null.
                                        if (GrdTallyImport2[15, pGridNo].Value == null)
                                            GrdTallyImport2[15, pGridNo].Value = "0";

                                        // This is the same amount-times-rate tax as in the
                                        // allocation branch, and column 14 keeps its sign. For
                                        // example, if ClsCommon.val reads -1000 and 5, the cell
                                        // gets -50.
                                        GrdTallyImport2[16, pGridNo].Value  = (ClsCommon.val(Convert.ToString(GrdTallyImport2[14, pGridNo].Value)) * ClsCommon.val(Convert.ToString(GrdTallyImport2[15, pGridNo].Value)) / 100).ToString();
                                        pGridNo++;
                                        pGridRow++;
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Shown when the first voucher's type is not Sales. The cleared grid stays
                    // empty.
                    MessageBox.Show("Invalid Transaction Xml File. Please Select Sale Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }

            }
            catch (Exception Ex)
            {
                // Reporting matches the purchase import: the exact null-reference message becomes
                // the invalid-file notice, any other message is shown as is, and rows added so far
                // remain.
                if (Ex.Message == "Object reference not set to an instance of an object.")
                {
                    MessageBox.Show(" Invalid Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    MessageBox.Show(Ex.Message);
                }
            }
        }

        #region Get Type Of Sale

        /// <summary>
        /// Classifies a tax classification name as inter-state when it equals one of seven fixed
        /// strings. The comparison uses ==, so case, spacing and punctuation must match exactly;
        /// for example, Inter- State Sales - Exempted matches only with the space after Inter-. Any
        /// other text, including empty or null, returns enumLocal. TransInterstateSale keeps only
        /// enumInterState rows.
        /// </summary>
        private eSaleClass GetTypeOfSale(string Stype)
        {
            if (Stype == "Inter-State Sales" || Stype == "Consignment/Branch Transfer Outward (Non VATable)" || Stype == "Consignment/Branch Transfer Outward" || Stype == "Exports" || Stype == "Inter- State Sales - Exempted" || Stype == "Sales in the Course of Import Into India" || Stype == "CST @ 4%")
            {
                return eSaleClass.enumInterState;
            }
            else
            {
                return eSaleClass.enumLocal;
            }

        }

        #endregion

        #endregion
    }
}
