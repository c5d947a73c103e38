/*
 * Reads Tally export XML into two grids on the import form. LoadTransactionXML walks an
 * XmlDocument node by node and writes one GrdTallyImport1 row for each voucher and for each
 * inventory line under it. It then deletes unnumbered rows and puts 0 in empty rate cells.
 * TransLocalSale loads the file into a DataSet, using table and tag names that start as defaults
 * and can be overridden by tblTAGSeeting. When the first voucher is of type Sales, it keeps
 * vouchers inside the ClsCommon period whose tax classification GetTypeOfSale calls local, filling
 * one GrdTallyImport row each. RptTally9 and RptTally7 choose which tags supply the tax number and
 * rates, and both methods catch every exception and report it in a message box.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Xml;
using Microsoft.VisualBasic;
using System.IO;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using System.Xml.Serialization;
using System.Data.SqlClient;

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fills GrdTallyImport1 from grid row Row onward, so row Row must already exist when the
        /// first VOUCHER is met; the method itself adds rows only after an item line and at the end
        /// of each voucher. sDeal, sGood and the literal "Purchase Own A/c" go into columns 4, 9
        /// and 5 of each voucher row and are copied down to its item rows. SDATE is only a working
        /// variable, overwritten by each EFFECTIVEDATE, and Row is a value parameter, so the
        /// caller's counter does not move.
        /// </summary>
        private void LoadTransactionXML(string vPath, string TranType, int Row, string SDATE, string sDeal, string sGood)
        {
            try
            {
                // Running serial for column 0. It is raised after every item line and every
                // voucher, and stepped back by one when the row above is unnumbered, as traced
                // below.
                int SrNo = 1;
                XmlDocument _xmldoc = new XmlDocument();
                // With no resolver, Load does not fetch external DTDs or entities named in the
                // file.
                _xmldoc.XmlResolver = null;
                XmlNodeList xnl1;
                // A missing file or malformed XML throws here; that message is not the
                // null-reference one, so the catch block shows it as it is and
                // blnMasterFileInvalid is left unchanged.
                _xmldoc.Load(vPath);
                //get root element
                XmlElement _xmlnode = _xmldoc.DocumentElement;

                XmlNodeList _xmlnodeList = _xmlnode.ChildNodes;

                // Item returns null when the root has fewer than two child nodes; reading
                // ChildNodes on it then throws a null reference, which the catch block turns into
                // the invalid master file message.
                xnl1 = _xmlnodeList.Item(1).ChildNodes;

                // VchRow holds the grid row of the voucher being read, so later item lines can
                // tell they are not its first row. IsAdd lives outside all loops, so a mark set by
                // one LEDGERNAME survives until a RATEOFADDLVAT or another LEDGERNAME clears it,
                // even across entries or vouchers.
                int VchRow = 0;
                int IsAdd = 0;
                for (int i = 0; i < xnl1.Count; ++i)
                {
                    for (int j = 0; j < xnl1.Item(0).ChildNodes.Count; ++j)
                    {
                        // Only REQUESTDATA, then its TALLYMESSAGE children, then their VOUCHER
                        // children are read; elements with other names at these levels are passed
                        // over.
                        if (xnl1.Item(0).ChildNodes[j].Name == "REQUESTDATA")
                        {
                            for (int k = 0; k < xnl1.Item(0).ChildNodes[j].ChildNodes.Count; ++k)
                            {

                                if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].Name == "TALLYMESSAGE")
                                {
                                    // Row advances with every child of a TALLYMESSAGE, VOUCHER or
                                    // not, on top of the rows taken by item lines. Example:
                                    // starting at Row 0, a voucher with one item line leaves Row
                                    // at 1 after the item, and this loop step moves it to 2 for
                                    // the next child.
                                    for (int z = 0; z < xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes.Count; ++z, ++Row)
                                    {

                                        if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].Name == "VOUCHER")
                                        {
                                            // The voucher's own row, against which each later item
                                            // line is compared.
                                            VchRow = Row;
                                            GrdTallyImport1[4, Row].Value = sDeal;
                                            GrdTallyImport1[5, Row].Value = "Purchase Own A/c";
                                            GrdTallyImport1[9, Row].Value = sGood;
                                            // Grid row 0 always gets serial 1. A later voucher row
                                            // is numbered here only when the row above it is
                                            // unnumbered; otherwise column 0 is not set at this
                                            // point.
                                            if (Row == 0)
                                            {
                                                GrdTallyImport1[0, Row].Value = SrNo;
                                            }
                                            else
                                            {
                                                if (GrdTallyImport1[0, Row - 1].Value == null)
                                                {
                                                    // Example: a voucher at row 0 with one item line
                                                    // ends with SrNo at 3 and row 1 empty. The next
                                                    // voucher lands on row 2; row 1 has no serial, so
                                                    // SrNo drops to 2 and row 2 is numbered 2, with no
                                                    // gap in the serials.
                                                    SrNo = SrNo - 1;
                                                    GrdTallyImport1[0, Row].Value = SrNo;
                                                }
                                            }
                                            for (int l = 0; l < xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes.Count; ++l)
                                            {
                                                // PARTYNAME and PARTYLEDGERNAME both write column 7,
                                                // so whichever comes later among the voucher's
                                                // children is kept. Single quotes are stripped.
                                                // InnerXml is used, so characters the XML escapes
                                                // stay in their escaped form.
                                                if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "PARTYNAME" && xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Value != "")
                                                {
                                                    var asPartyName = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                    asPartyName = asPartyName.Replace("'", "");
                                                    GrdTallyImport1[7, Row].Value = asPartyName;
                                                }
                                                else if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "PARTYLEDGERNAME" && xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Value != "")
                                                {
                                                    var asPartyName = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                    asPartyName = asPartyName.Replace("'", "");
                                                    GrdTallyImport1[7, Row].Value = asPartyName;
                                                }

                                                if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "REFERENCE")
                                                {
                                                    // The reference is stored as raw InnerXml, without
                                                    // quote stripping.
                                                    GrdTallyImport1[2, Row].Value = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                }
                                                if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "EFFECTIVEDATE")
                                                {
                                                    // EFFECTIVEDATE is read as eight characters in
                                                    // yyyyMMdd order, and the substrings rearrange it to
                                                    // dd/MM/yyyy text that Convert.ToDateTime parses
                                                    // with the current culture before it is formatted
                                                    // again. Shorter text throws in Substring and ends
                                                    // the whole load through the catch block.
                                                    SDATE = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                    SDATE = SDATE.ToString().Substring(6, 2) + "/" + SDATE.ToString().Substring(4, 2) + "/" + SDATE.ToString().Substring(0, 4);
                                                    GrdTallyImport1[3, Row].Value = Convert.ToDateTime(Convert.ToString(SDATE ?? "")).ToString("dd/MM/yyyy");
                                                }

                                                // The report option picks the tags. With RptTally9
                                                // the tax number comes from BASICBUYERSSALESTAXNO
                                                // and rates from ledger entries; with RptTally7 only
                                                // BUYERSSALESTAXNO is read. With neither checked,
                                                // column 8 stays empty and columns 14 and 15 get 0
                                                // from the pass at the end.
                                                if (RptTally9.Checked)
                                                {
                                                    if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "BASICBUYERSSALESTAXNO")
                                                    {
                                                        GrdTallyImport1[8, Row].Value = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                    }
                                                    //Added the Code for Upvat-GSTR-Purchased Report-Additional VAT
                                                    if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "LEDGERENTRIES.LIST")
                                                    {

                                                        // A ledger entry's children are checked in document
                                                        // order, and the order matters. LEDGERNAME must come
                                                        // before RATEOFADDLVAT in the same entry for the
                                                        // additional rate to be taken, and any RATEOFADDLVAT
                                                        // ends the walk of that entry through its break.
                                                        for (int m = 0; m < xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes.Count; m++)
                                                        {

                                                            if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "BASICRATEOFINVOICETAX.LIST")
                                                            {
                                                                for (int n = 0; n < xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].ChildNodes.Count; n++)
                                                                {
                                                                    // Only the first tax rate reaches a row: once column
                                                                    // 14 holds a value, later BASICRATEOFINVOICETAX
                                                                    // elements are skipped for as long as Row stays the
                                                                    // same. The break leaves the inner list after that
                                                                    // first match.
                                                                    if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].ChildNodes[n].Name == "BASICRATEOFINVOICETAX" && GrdTallyImport1[14, Row].Value == null)
                                                                    {
                                                                        GrdTallyImport1[14, Row].Value = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].ChildNodes[n].InnerXml ?? "";
                                                                        if (GrdTallyImport1[14, Row].Value == null)
                                                                        {
                                                                            GrdTallyImport1[14, Row].Value = 0;
                                                                        }
                                                                        break;
                                                                    }

                                                                }
                                                            }
                                                            if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "LEDGERNAME")
                                                            {
                                                                var asProductName = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].InnerXml ?? "";
                                                                // Contains is case-sensitive, so only a ledger name
                                                                // with "Add" in exactly that case marks the next
                                                                // RATEOFADDLVAT as the additional rate; any other
                                                                // LEDGERNAME clears the mark.
                                                                if (asProductName.Contains("Add"))
                                                                {
                                                                    IsAdd = 1;
                                                                }
                                                                else
                                                                {
                                                                    IsAdd = 0;
                                                                }
                                                            }
                                                            if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "RATEOFADDLVAT")
                                                            {
                                                                // With the mark set, the rate text overwrites column
                                                                // 15 and the mark is cleared, so a later entry needs
                                                                // its own "Add" ledger. Example: LEDGERNAME "Output
                                                                // Add VAT" followed by RATEOFADDLVAT "1" gives
                                                                // column 15 the value "1".
                                                                if (IsAdd == 1)
                                                                {
                                                                    GrdTallyImport1[15, Row].Value = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].InnerXml ?? "";
                                                                    if (GrdTallyImport1[15, Row].Value == null)
                                                                    {
                                                                        GrdTallyImport1[15, Row].Value = 0;
                                                                        break;
                                                                    }
                                                                    else
                                                                    {
                                                                        IsAdd = 0;
                                                                        break;
                                                                    }
                                                                }
                                                                else
                                                                {
                                                                    // An entry with no additional-VAT ledger before its
                                                                    // rate writes 0 only when the row has no rate yet.
                                                                    if (GrdTallyImport1[15, Row].Value == null)
                                                                    {
                                                                        GrdTallyImport1[15, Row].Value = 0;
                                                                    }
                                                                    break;
                                                                }

                                                            }
                                                        }
                                                    }

                                                }
                                                else if (RptTally7.Checked)
                                                {

                                                    // For the version 7 layout only the buyer tax number
                                                    // is read, straight from the voucher's
                                                    // BUYERSSALESTAXNO child; no rates are taken from
                                                    // the XML.
                                                    if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "BUYERSSALESTAXNO")
                                                    {
                                                        if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "BUYERSSALESTAXNO")
                                                        {
                                                            GrdTallyImport1[8, Row].Value = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].InnerXml ?? "";
                                                        }
                                                    }
                                                }
                                                // Each ALLINVENTORYENTRIES.LIST is one item line.
                                                // STOCKITEMNAME, AMOUNT and ACTUALQTY are written to
                                                // the current Row, and ACTUALQTY moves Row on, so
                                                // any of them placed after ACTUALQTY in the same
                                                // list lands on the next row.
                                                if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].Name == "ALLINVENTORYENTRIES.LIST")
                                                {


                                                    for (int m = 0; m < xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes.Count; m++)
                                                    {
                                                        // Each item row shows only its own item's name.
                                                        if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "STOCKITEMNAME")
                                                        {
                                                            var asProductName = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].InnerXml ?? "";
                                                            GrdTallyImport1[1, Row].Value = asProductName;
                                                        }
                                                        if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "AMOUNT")
                                                        {
                                                            var adoAmount = xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].InnerXml ?? "";
                                                            // ClsCommon.val turns the amount text into a number,
                                                            // and Math.Abs drops its sign, so negative amounts
                                                            // are stored as positive.
                                                            GrdTallyImport1[13, Row].Value = Math.Abs(ClsCommon.val(adoAmount));
                                                        }
                                                        if (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].Name == "ACTUALQTY")
                                                        {
                                                            // The quantity is stored as unparsed text.
                                                            GrdTallyImport1[12, Row].Value = (xnl1.Item(0).ChildNodes[j].ChildNodes[k].ChildNodes[z].ChildNodes[l].ChildNodes[m].InnerXml ?? "");
                                                            // An inventory line's quantity on a row below the
                                                            // voucher's first row is another line of the same
                                                            // voucher. It is numbered and gets the header
                                                            // columns of the row above it.
                                                            if (Row > VchRow)
                                                            {
                                                                if (GrdTallyImport1[0, Row - 1].Value == null)
                                                                {
                                                                    SrNo = SrNo - 1;
                                                                    GrdTallyImport1[0, Row].Value = SrNo;
                                                                }
                                                                else
                                                                {
                                                                    // The row above is numbered, so this row takes that
                                                                    // serial plus one and SrNo is set to match.
                                                                    // Convert.ToInt16 caps this at 32767; a larger
                                                                    // serial throws OverflowException, and the catch
                                                                    // block shows its message.
                                                                    SrNo = Convert.ToInt16(GrdTallyImport1[0, Row - 1].Value) + 1;
                                                                    GrdTallyImport1[0, Row].Value = SrNo;
                                                                }
                                                                // The copy is from the row directly above. For the
                                                                // third and later item lines that row is itself a
                                                                // copy, so the voucher's party, tax number,
                                                                // reference, date, columns 4, 5 and 9 and both rates
                                                                // flow down the chain.
                                                                GrdTallyImport1[7, Row].Value = GrdTallyImport1[7, Row - 1].Value;
                                                                GrdTallyImport1[8, Row].Value = GrdTallyImport1[8, Row - 1].Value;
                                                                GrdTallyImport1[2, Row].Value = GrdTallyImport1[2, Row - 1].Value;
                                                                GrdTallyImport1[3, Row].Value = GrdTallyImport1[3, Row - 1].Value;
                                                                GrdTallyImport1[4, Row].Value = GrdTallyImport1[4, Row - 1].Value;
                                                                GrdTallyImport1[5, Row].Value = GrdTallyImport1[5, Row - 1].Value;
                                                                GrdTallyImport1[9, Row].Value = GrdTallyImport1[9, Row - 1].Value;
                                                                GrdTallyImport1[14, Row].Value = GrdTallyImport1[14, Row - 1].Value;
                                                                GrdTallyImport1[15, Row].Value = GrdTallyImport1[15, Row - 1].Value;
                                                            }
                                                            // Row moves to a fresh index for the next item line
                                                            // or element, SrNo is raised ready for it, and
                                                            // Rows.Add appends one row at the grid's end.
                                                            Row++;
                                                            SrNo = SrNo + 1;

                                                            GrdTallyImport1.Rows.Add(1);
                                                        }
                                                    }

                                                }
                                            }

                                            // After a voucher's children one more row is appended
                                            // and SrNo raised. Together with the loop's Row step
                                            // this leaves unnumbered rows, which the cleanup pass
                                            // below deletes.
                                            GrdTallyImport1.Rows.Add(1);
                                            SrNo = SrNo + 1;

                                        }
                                    }

                                }
                            }
                        }
                    }
                }

                // The cleanup runs after the walk. Rows with no serial in column 0 are deleted and
                // empty rate cells get 0. The bound stops one short of the last row, which is
                // never inspected.
                for (int x = 0; x < GrdTallyImport1.Rows.Count - 1; x++)
                {
                    if (GrdTallyImport1[0, x].Value == null)
                    {
                        // Deleting shifts the next row into index x, so x is stepped back and the
                        // same index is read again; without that, every row that follows a deleted
                        // one would be skipped. The bound is re-read each pass, so it shrinks with
                        // the deletions.
                        GrdTallyImport1.Rows.RemoveAt(x);
                        x--;
                        continue;
                    }
                    if (GrdTallyImport1[14, x].Value == null)
                    {
                        GrdTallyImport1[14, x].Value = 0;
                    }
                    if (GrdTallyImport1[15, x].Value == null)
                    {
                        GrdTallyImport1[15, x].Value = 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is told apart by its message text, so a null reference during the
                // walk is reported as an invalid master file and sets blnMasterFileInvalid. The text depends on
                // the framework's display language.
                if (ex.Message == "Object reference not set to an instance of an object.")
                {
                    // This method sets blnMasterFileInvalid to true only here and never clears it.
                    blnMasterFileInvalid = true;
                    MessageBox.Show(" Invalid Master Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // Any other exception shows its own message, and rows already written stay in
                    // the grid.
                    MessageBox.Show(ex.Message);
                }
            }

        }

        /// <summary>
        /// Rebuilds GrdTallyImport from a transaction XML file, adding one row for each voucher
        /// dated inside the current period and filling it only when the voucher's tax
        /// classification is local. Table and tag names start from built-in defaults, and non-empty
        /// tblTAGSeeting rows override them. Nothing is returned; problems are shown as message
        /// boxes from the catch block.
        /// </summary>
        private void TransLocalSale(string vPath, string TranType)
        {
            // The five out variables receive each voucher's values from GetLocalSaleInformation.
            var oDataCommon = new ClsCommon();
            string cGroupName, cGoodsType, cLedgerName;
            double nTaxRate, nAdditionalRate;
            try
            {
                // Clearing first keeps grid row indexes equal to SrNo. Each voucher in the period
                // adds one row and then advances SrNo by one, so GrdTallyImport[c, SrNo] addresses
                // the row just added.
                GrdTallyImport.Rows.Clear();
                DataSet DS = new DataSet();
                DataTable DT = new DataTable();

                // Default element names, with the generic setting each one stands for noted after
                // it. They are used as DataSet table and column names as ReadXml infers them;
                // names ending in _Id or _ID refer to the key columns ReadXml adds to link a
                // nested element to its parent.
                string TableVoucher = "VOUCHER";//TRANSACTION
                string TableLedger = "LEDGERENTRIES.LIST"; //DATANODE
                string TAGDate = "EFFECTIVEDATE";//DATE
                string TAGReference = "REFERENCE";//INVOICENO
                string TAGPartyName = "PARTYNAME";
                string TAGLedgers = "LEDGERENTRIES.LIST_ID";//DATAREF
                string TAGGrossValue = "VATASSESSABLEVALUE";//GROSSVALUE
                string TAGTINNo = "BASICBUYERSSALESTAXNO";//TINNO
                string TAGTransRow = "BASICRATEOFINVOICETAX.LIST";//DATANODEALT1
                string TAGTaxableRate = "BASICRATEOFINVOICETAX";//TAXABLERATE
                string TAGGrossTotal = "AMOUNT";//GROSSTOTAL
                string TAGRefNo = "VOUCHER_Id";//INTREFERENCE
                string TAGRefNoMst = "TALLYMESSAGE_ID";//INTREFERENCEALT1

                //For version 7 Only
                string TableTaxEntry = "RATEOFINVOICETAX";
                // Used only with RptTally7: rate rows come from the RATEOFINVOICETAX table through
                // its link column, and the tax number comes from the text column of the
                // BUYERSSALESTAXNO table. ReadXml gives such a table a _Text column when the
                // element has its own text.
                string TAGTaxEntry = "RATEOFINVOICETAX_Text";
                string TAGTaxRefNo = "RATEOFINVOICETAX.LIST_Id";
                string TAGTaxRefNoMst = "BUYERSSALESTAXNO";
                string TAGTINNoMst = "BUYERSSALESTAXNO_Text";

                // TableGridDown and TableTaxRate both start as the inventory list, and settings
                // can point them at different tables, one read for the item name and one for the
                // quantity.
                string TableGridDown = "ALLINVENTORYENTRIES.LIST";
                string TAGItemsEntry = "STOCKITEMNAME"; //PRODUCT

                // Whether this table exists decides which of the two fill branches below runs.
                string TableTaxClass = "ACCOUNTINGALLOCATIONS.LIST";
                string TAGTAxClassName = "TAXCLASSIFICATIONNAME";
                string TableTaxRate = "ALLINVENTORYENTRIES.LIST";
                string TAGActualQty = "ACTUALQTY";

                // The Con.Execute result is used only to test whether the settings table has rows.
                // The values are then read one at a time with Con.ExecuteResult, and a result of
                // "" keeps the default.
                DT = Con.Execute("Select * From tblTAGSeeting", "DATATAG");
                if (DT.Rows.Count > 0)
                {
                    // cDefaultTable rows map to table names by nRecID. Several ids feed the same
                    // variable and are applied in id order, so the highest non-empty id wins:
                    // TableVoucher from 2 then 3, TableLedger from 4, 5 then 7, TableTaxRate from
                    // 6 then 9. TableTaxClass and the version 7 names are never overridden.
                    var sTmp = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 1");//DATANODE
                    if (sTmp != "") TableGridDown = sTmp.Trim();

                    var sTmp1 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 2");//TRANSACTION
                    if (sTmp1 != "") TableVoucher = sTmp1.Trim();

                    var sTmp2 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 3");//VOUCHER
                    if (sTmp2 != "") TableVoucher = sTmp2.Trim();

                    var sTmp3 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 4");// DATANODE
                    if (sTmp3 != "") TableLedger = sTmp3.Trim();

                    var sTmp4 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 5");// LEDGERENTRIES.LIST
                    if (sTmp4 != "") TableLedger = sTmp4.Trim();

                    var sTmp5 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 6");// ALLINVENTORYENTRIES.LIST
                    if (sTmp5 != "") TableTaxRate = sTmp5.Trim();

                    var sTmp6 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 7");// LEDGERENTRIES.LIST
                    if (sTmp6 != "") TableLedger = sTmp6.Trim();

                    var sTmp7 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 8");// BASICRATEOFINVOICETAX.LIST 
                    if (sTmp7 != "") TAGTransRow = sTmp7.Trim();

                    var sTmp8 = Con.ExecuteResult("Select cDefaultTable From tblTAGSeeting Where nRecID = 9");// ALLINVENTORYENTRIES.LIST
                    if (sTmp8 != "") TableTaxRate = sTmp8.Trim();

                    // cDefaultTag rows map to element names the same way. TAGActualQty is fed by
                    // ids 6 and 9, so 9 wins when both are set. TAGGrossValue (id 7) also appears
                    // in the Select filter, so changing it changes which ledger rows count.
                    var sTag1 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 1");
                    if (sTag1 != "") TAGItemsEntry = sTag1.Trim();
                    var sTag2 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 2");
                    if (sTag2 != "") TAGReference = sTag2.Trim();
                    var sTag3 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 3");
                    if (sTag3 != "") TAGDate = sTag3.Trim();
                    var sTag4 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 4");
                    if (sTag4 != "") TAGPartyName = sTag4.Trim();
                    var sTag5 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 5");
                    if (sTag5 != "") TAGTINNo = sTag5.Trim();
                    var sTag6 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 6");
                    if (sTag6 != "") TAGActualQty = sTag6.Trim();
                    var sTag7 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 7");
                    if (sTag7 != "") TAGGrossValue = sTag7.Trim();
                    var sTag8 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 8");
                    if (sTag8 != "") TAGTaxableRate = sTag8.Trim();
                    var sTag9 = Con.ExecuteResult("Select cDefaultTag From tblTAGSeeting Where nRecID = 9");
                    if (sTag9 != "") TAGActualQty = sTag9.Trim();
                }

                // SrNo is both the grid row index and the source of the serial, SrNo + 1. It
                // starts at 0 because the grid has just been cleared.
                int SrNo = 0;
                // ReadXml infers the schema. Repeated or nested elements become tables named after
                // the element, simple children become columns, and nesting becomes relations with
                // generated key columns. A malformed file throws here, and the catch block shows
                // the message.
                DS.ReadXml(vPath);

                // The first row of the named table nested, at any depth, under the given row
                // (ACCOUNTINGALLOCATIONS.LIST sits under ALLINVENTORYENTRIES.LIST), or null when
                // there is none, so a voucher's lines are never taken from another voucher.
                DataRow RowOf(DataRow parent, string table)
                {
                    // The search is depth-first over every child relation of the row's table and
                    // returns the first match in relation order, then row order. When nothing
                    // matches, the whole subtree is visited.
                    foreach (DataRelation rel in parent.Table.ChildRelations)
                        foreach (DataRow child in parent.GetChildRows(rel))
                        {
                            // When the file produced no table with that name, DS.Tables returns
                            // null, no child can match and the search ends with null. Callers read
                            // through ?. and Convert.ToString, which turn that into "".
                            DataRow row = child.Table == DS.Tables[table] ? child : RowOf(child, table);
                            if (row != null) return row;
                        }
                    return null;
                }

                // The period bounds become day-only dd/MM/yyyy text that Convert.ToDateTime parses
                // back with the current culture. The comparison therefore ignores time of day and
                // needs a culture that reads day before month.
                string sDocDate1 = oDataCommon.GetDatePeriodFrom().ToString();
                sDocDate1 = Convert.ToDateTime(sDocDate1).ToString("dd/MM/yyyy");
                string sDocDate2 = oDataCommon.GetDatePeriodTo().ToString();
                sDocDate2 = Convert.ToDateTime(sDocDate2).ToString("dd/MM/yyyy");

                // Only the first voucher's VCHTYPE is tested; when it is "Sales", every row of the
                // voucher table is processed. A missing voucher table gives a null reference,
                // reported as an invalid transaction file.
                if (DS.Tables[TableVoucher].Rows[0]["VCHTYPE"].ToString() == "Sales")
                {
                    for (int ix = 0; ix < DS.Tables[TableVoucher].Rows.Count; ix++)//TransactionType
                    {
                        // The switch to ALLLEDGERENTRIES.LIST stays in force for all later
                        // vouchers, because the variables are not reset. If that table is missing
                        // as well, dtBill is null, and the Select throws a null reference that is
                        // reported as an invalid transaction file.
                        if (DS.Tables[TableLedger] == null)
                        {
                            TableLedger = "ALLLEDGERENTRIES.LIST";
                            TAGLedgers = "ALLLEDGERENTRIES.LIST_ID";
                        }

                        DataTable dtBill = DS.Tables[TableLedger];
                        // The filter matches the ledger link column against the voucher row's
                        // TAGRefNoMst value and drops ledger rows with an empty assessable value.
                        // Example: a value of 3 with the default names gives "VOUCHER_Id=3 and
                        // VATASSESSABLEVALUE<>''".
                        DataRow[] DRRow = dtBill.Select(TAGRefNo + "=" + DS.Tables[TableVoucher].Rows[ix][TAGRefNoMst].ToString() + " and " + TAGGrossValue + "<>''");
                        // A voucher with no such ledger row gets no grid row and does not advance
                        // SrNo.
                        if (DRRow.Length > 0)
                        {
                            // The yyyyMMdd text is rearranged to dd/MM/yyyy as in
                            // LoadTransactionXML. Fewer than eight characters throws, which ends
                            // the whole import with that message shown.
                            string sDocDate = DS.Tables[TableVoucher].Rows[ix][TAGDate].ToString() ?? "";
                            sDocDate = sDocDate.ToString().Substring(6, 2) + "/" + sDocDate.ToString().Substring(4, 2) + "/" +
                                       sDocDate.ToString().Substring(0, 4);
                            // Both bounds are inclusive, so vouchers dated on the first or last
                            // day of the period are kept.
                            if (Convert.ToDateTime(sDocDate ?? "") >= Convert.ToDateTime(sDocDate1) &&
                                Convert.ToDateTime(sDocDate ?? "") <= Convert.ToDateTime(sDocDate2))
                            {
                                // The row is added before the tax classification is known. A
                                // voucher that GetTypeOfSale does not call local keeps this blank
                                // row and still uses a serial, because SrNo advances for every
                                // voucher in the period.
                                GrdTallyImport.Rows.Add(1);

                                // When allocations exist, the classification comes from the
                                // allocation nested under this voucher; otherwise it comes from
                                // the first ledger row in DRRow.
                                if (DS.Tables[TableTaxClass] != null) //ACCOUNTINGALLOCATIONS.LIST
                                {
                                    // The tax classification is read from the voucher's own first
                                    // allocation row, like the item, quantity and TIN below.
                                    if (GetTypeOfSale(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxClass)?[TAGTAxClassName])) == eSaleClass.enumLocal)
                                    {
                                        // DRRate9 and DRRate7 are form fields, not locals, so when
                                        // the rate table is absent they keep what an earlier
                                        // voucher or call selected.
                                        if (RptTally9.Checked)
                                        {
                                            if (DS.Tables.Contains(TAGTransRow))
                                            {
                                                // The rate rows are found through the ledger link
                                                // column, whose ordinal is taken from the ledger
                                                // table.
                                                DRRate9 = DS.Tables[TAGTransRow].Select(TAGLedgers + "=" + DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGLedgers].Ordinal].ToString() + " ");
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (DS.Tables.Contains(TableTaxEntry))
                                            {
                                                DRRate7 = DS.Tables[TableTaxEntry].Select(TAGTaxRefNo + "=" + DS.Tables[TableVoucher].Rows[ix][TAGRefNoMst].ToString() + " ");
                                            }
                                        }

                                        // The serial is stored as text, one more than the
                                        // zero-based row index.
                                        GrdTallyImport[0, SrNo].Value = (SrNo + 1).ToString();
                                        if (DS.Tables.Contains(TableGridDown))
                                        {
                                            if (DS.Tables[TableGridDown].Columns.Contains(TAGItemsEntry))
                                            {
                                                // Only the first inventory row nested under the
                                                // voucher is read, so a voucher with several items
                                                // shows the first item's name.
                                                GrdTallyImport[1, SrNo].Value = Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableGridDown)?[TAGItemsEntry]);
                                            }
                                        }
                                        if (DS.Tables[TableVoucher].Columns.Contains(TAGReference))
                                        {
                                            // The reference comes from the voucher row; when the
                                            // file has no such column, the cell stays empty.
                                            GrdTallyImport[2, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGReference].ToString() ?? "";
                                        }
                                        // sDocDate is already dd/MM/yyyy text; it is parsed and
                                        // formatted again so the cell has the same layout as the
                                        // period bounds.
                                        GrdTallyImport[3, SrNo].Value = Convert.ToDateTime(Convert.ToString(sDocDate ?? "")).ToString("dd/MM/yyyy");
                                        // Column 4 of every filled row gets this fixed text;
                                        // column 5 is decided from the tax number below.
                                        GrdTallyImport[4, SrNo].Value = "Sales Own A/c";
                                        // The party name falls back to PARTYLEDGERNAME when
                                        // PARTYNAME is present but empty, or when there is no
                                        // PARTYNAME column at all.
                                        if (DS.Tables[TableVoucher].Columns.Contains(TAGPartyName))
                                        {
                                            if ((DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "") != "")
                                            {
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                            }
                                            else
                                            {
                                                // Reading PARTYLEDGERNAME when that column is absent
                                                // throws an ArgumentException, and its message is
                                                // shown. Afterwards TAGPartyName is set to the
                                                // literal "PARTYNAME", whatever value the settings
                                                // gave it.
                                                TAGPartyName = "PARTYLEDGERNAME";
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                                TAGPartyName = "PARTYNAME";
                                            }
                                        }
                                        else
                                        {
                                            // In this branch TAGPartyName stays "PARTYLEDGERNAME",
                                            // so later vouchers test that column first.
                                            TAGPartyName = "PARTYLEDGERNAME";
                                            if (DS.Tables[TableVoucher].Columns.Contains(TAGPartyName))
                                            {
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                            }
                                        }
                                        // The tax number source follows the report option: the
                                        // voucher's own column for RptTally9, and the nested
                                        // BUYERSSALESTAXNO table's text for RptTally7.
                                        if (RptTally9.Checked)
                                        {
                                            if (DS.Tables[TableVoucher].Columns.Contains(TAGTINNo))
                                            {
                                                GrdTallyImport[8, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGTINNo].ToString() ?? "";
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (DS.Tables.Contains(TAGTaxRefNoMst))
                                            {
                                                if (DS.Tables[TAGTaxRefNoMst].Columns.Contains(TAGTINNoMst))
                                                {
                                                    GrdTallyImport[8, SrNo].Value = Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TAGTaxRefNoMst)?[TAGTINNoMst]);
                                                }
                                            }
                                        }

                                        // Any non-empty tax number marks the party "Registered".
                                        // An empty or never-set cell marks it "Non Registered",
                                        // since Convert.ToString gives "" for null.
                                        if (Convert.ToString(GrdTallyImport[8, SrNo].Value) != "")
                                        {
                                            GrdTallyImport[5, SrNo].Value = "Registered";
                                        }
                                        else
                                        {
                                            GrdTallyImport[5, SrNo].Value = "Non Registered";
                                        }

                                        // GetLocalSaleInformation receives the same allocation
                                        // text that GetTypeOfSale classified and supplies the
                                        // goods type and the two rates written next.
                                        this.GetLocalSaleInformation(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxClass)?[TAGTAxClassName]), out cGroupName, out cLedgerName, out cGoodsType, out nTaxRate, out nAdditionalRate);

                                        GrdTallyImport[9, SrNo].Value = cGoodsType;

                                        GrdTallyImport[14, SrNo].Value = nTaxRate.ToString();

                                        // A returned additional rate of -1 is written as 0; any
                                        // other value is stored as its ToString text.
                                        if (nAdditionalRate == -1.00) nAdditionalRate = 0.00;
                                        GrdTallyImport[15, SrNo].Value = nAdditionalRate.ToString();

                                        // DRRow cannot be empty here because the voucher passed
                                        // the check above; the cell takes the first ledger row's
                                        // assessable value.
                                        if (DRRow.Length > 0) GrdTallyImport[11, SrNo].Value = DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGGrossValue].Ordinal].ToString() ?? "";

                                        if (DS.Tables.Contains(TableTaxRate))
                                        {
                                            if (DS.Tables[TableTaxRate].Columns.Contains(TAGActualQty))
                                            {
                                                // The quantity text of the first nested quantity row
                                                // goes through FindUnitsNum into column 10 and
                                                // through FindUnitsLett into column 19.
                                                GrdTallyImport[10, SrNo].Value = FindUnitsNum(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxRate)?[TAGActualQty]));
                                            }

                                            if (DS.Tables[TableTaxRate].Columns.Contains(TAGActualQty))
                                            {
                                                GrdTallyImport[19, SrNo].Value = FindUnitsLett(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxRate)?[TAGActualQty]));
                                            }
                                        }

                                        // A rate from the XML overwrites the one from
                                        // GetLocalSaleInformation. Column 14 holds the file's rate
                                        // when a matching rate row exists and the looked-up rate
                                        // otherwise; Trim removes padding around the element text.
                                        if (RptTally9.Checked)
                                        {
                                            if (DRRate9.Length > 0)
                                            {
                                                GrdTallyImport[14, SrNo].Value = DRRate9[0].ItemArray[DS.Tables[TAGTransRow].Columns[TAGTaxableRate].Ordinal].ToString().Trim() ?? "";
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            // DRRate7 is checked for null because it is assigned
                                            // only when the RATEOFINVOICETAX table exists.
                                            if (DRRate7 != null)
                                            {
                                                if (DRRate7.Length > 0)
                                                {
                                                    GrdTallyImport[14, SrNo].Value = DRRate7[0].ItemArray[DS.Tables[TableTaxEntry].Columns[TAGTaxEntry].Ordinal].ToString().Trim() ?? "";
                                                }
                                            }
                                        }

                                        // Column 16 takes the AMOUNT of the same first ledger row.
                                        if (DRRow.Length > 0) GrdTallyImport[16, SrNo].Value = DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGGrossTotal].Ordinal].ToString() ?? "";

                                    }
                                }
                                else if (DS.Tables[TableLedger] != null) // LEDGERENTRIES.LIST
                                {
                                    // Without allocations, the classification is the
                                    // TAXCLASSIFICATIONNAME of the first selected ledger row. If
                                    // the ledger table has no such column, the indexer throws and
                                    // its message is shown. The steps below repeat the allocation
                                    // branch, so both branches produce rows with the same column
                                    // layout.
                                    if (GetTypeOfSale(DRRow[0][TAGTAxClassName].ToString() ?? "") == eSaleClass.enumLocal)
                                    {
                                        if (RptTally9.Checked)
                                        {
                                            if (DS.Tables.Contains(TAGTransRow))
                                            {
                                                DRRate9 = DS.Tables[TAGTransRow].Select(TAGLedgers + "=" + DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGLedgers].Ordinal].ToString() + " ");
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (DS.Tables.Contains(TableTaxEntry))
                                            {
                                                DRRate7 = DS.Tables[TableTaxEntry].Select(TAGTaxRefNo + "=" + DS.Tables[TableVoucher].Rows[ix][TAGRefNoMst].ToString() + " ");
                                            }
                                        }
                                        GrdTallyImport[0, SrNo].Value = (SrNo + 1).ToString();
                                        if (DS.Tables.Contains(TableGridDown))
                                        {
                                            if (DS.Tables[TableGridDown].Columns.Contains(TAGItemsEntry))
                                            {
                                                GrdTallyImport[1, SrNo].Value = Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableGridDown)?[TAGItemsEntry]);
                                            }
                                        }
                                        if (DS.Tables[TableVoucher].Columns.Contains(TAGReference))
                                        {
                                            GrdTallyImport[2, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGReference].ToString() ?? "";
                                        }
                                        GrdTallyImport[3, SrNo].Value = Convert.ToDateTime(Convert.ToString(sDocDate ?? "")).ToString("dd/MM/yyyy");
                                        GrdTallyImport[4, SrNo].Value = "Sales Own A/c";
                                        if (DS.Tables[TableVoucher].Columns.Contains(TAGPartyName))
                                        {
                                            if ((DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "") != "")
                                            {
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                            }
                                            else
                                            {
                                                TAGPartyName = "PARTYLEDGERNAME";
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                                TAGPartyName = "PARTYNAME";
                                            }
                                        }
                                        else
                                        {
                                            TAGPartyName = "PARTYLEDGERNAME";
                                            if (DS.Tables[TableVoucher].Columns.Contains(TAGPartyName))
                                            {
                                                GrdTallyImport[6, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGPartyName].ToString() ?? "";
                                            }
                                        }
                                        if (RptTally9.Checked)
                                        {
                                            if (DS.Tables[TableVoucher].Columns.Contains(TAGTINNo))
                                            {
                                                GrdTallyImport[8, SrNo].Value = DS.Tables[TableVoucher].Rows[ix][TAGTINNo].ToString() ?? "";
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (DS.Tables.Contains(TAGTaxRefNoMst))
                                            {
                                                if (DS.Tables[TAGTaxRefNoMst].Columns.Contains(TAGTINNoMst))
                                                {
                                                    GrdTallyImport[8, SrNo].Value = Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TAGTaxRefNoMst)?[TAGTINNoMst]);
                                                }
                                            }
                                        }

                                        if (Convert.ToString(GrdTallyImport[8, SrNo].Value) != "")
                                        {
                                            GrdTallyImport[5, SrNo].Value = "Registered";
                                        }
                                        else
                                        {
                                            GrdTallyImport[5, SrNo].Value = "Non Registered";
                                        }

                                        // Here the ledger row's classification, not allocation
                                        // text, decides the goods type and rates.
                                        this.GetLocalSaleInformation(DRRow[0][TAGTAxClassName].ToString() ?? "", out cGroupName, out cLedgerName, out cGoodsType, out nTaxRate, out nAdditionalRate);
                                        GrdTallyImport[9, SrNo].Value = cGoodsType;
                                        GrdTallyImport[14, SrNo].Value = nTaxRate.ToString();
                                        if (nAdditionalRate == -1.00) nAdditionalRate = 0.00;
                                        GrdTallyImport[15, SrNo].Value = nAdditionalRate.ToString();

                                        if (DRRow.Length > 0) GrdTallyImport[11, SrNo].Value = DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGGrossValue].Ordinal].ToString() ?? "";

                                        if (DS.Tables.Contains(TableTaxRate))
                                        {
                                            if (DS.Tables[TableTaxRate].Columns.Contains(TAGActualQty))
                                            {
                                                GrdTallyImport[10, SrNo].Value = FindUnitsNum(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxRate)?[TAGActualQty]));
                                            }

                                            if (DS.Tables[TableTaxRate].Columns.Contains(TAGActualQty))
                                            {
                                                GrdTallyImport[19, SrNo].Value = FindUnitsLett(Convert.ToString(RowOf(DS.Tables[TableVoucher].Rows[ix], TableTaxRate)?[TAGActualQty]));
                                            }
                                        }

                                        if (RptTally9.Checked)
                                        {
                                            if (DRRate9.Length > 0)
                                            {
                                                GrdTallyImport[14, SrNo].Value = DRRate9[0].ItemArray[DS.Tables[TAGTransRow].Columns[TAGTaxableRate].Ordinal].ToString().Trim() ?? "";
                                            }
                                        }
                                        else if (RptTally7.Checked)
                                        {
                                            if (DRRate7 != null)
                                            {
                                                if (DRRate7.Length > 0)
                                                {
                                                    GrdTallyImport[14, SrNo].Value = DRRate7[0].ItemArray[DS.Tables[TableTaxEntry].Columns[TAGTaxEntry].Ordinal].ToString().Trim() ?? "";
                                                }
                                            }
                                        }

                                        if (DRRow.Length > 0) GrdTallyImport[16, SrNo].Value = DRRow[0].ItemArray[DS.Tables[TableLedger].Columns[TAGGrossTotal].Ordinal].ToString() ?? "";

                                    }
                                }

                                // Runs for every voucher in the period, local or not, so SrNo
                                // stays equal to the number of rows added.
                                SrNo++;

                            }
                        }
                    }
                }

                else
                {
                    // Reached when the first voucher's type is anything but "Sales"; the grid
                    // stays empty.
                    MessageBox.Show("Invalid Transaction Xml File. Please Select Sale Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            catch (Exception e)
            {
                // A null reference, such as from a table or column name the file does not contain,
                // is reported as an invalid transaction file. Unlike LoadTransactionXML, no flag
                // is set.
                if (e.Message == "Object reference not set to an instance of an object.")
                {
                    MessageBox.Show(" Invalid Transaction Xml File ", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                else
                {
                    // An index out of range ends the import with no message. Rows filled before it
                    // stay in the grid.
                    if (e.Message == "Index was outside the bounds of the array.")
                    {

                    }
                    else
                    {
                        // Any other failure shows its message, and the grid keeps the rows filled
                        // so far.
                        MessageBox.Show(e.Message);
                    }
                }
            }
        }
    }
}
