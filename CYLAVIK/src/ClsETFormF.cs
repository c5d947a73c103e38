/*
 * Builds a filled-in form report from a template document. It opens the template through KDKWord
 * and writes header blocks and client details. It then runs one query per section and writes each
 * result row into a numbered table of the document, starting at table row 3 (row 2 for banks) and
 * adding rows as the data needs. Several sections read back cells they just wrote through GetSum
 * to derive row totals, and running sums kept in local doubles carry section totals into later
 * summary fields and the adjustment table, so the sections must keep their current order. The
 * method returns a message when the client master has no row; otherwise it shows the document and
 * returns an empty string.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using KDKWord;
using TXTextControl;

namespace CYLAVIK
{
    /// <summary>
    /// Has no fields, so every call to FormFET starts from fresh local state and a freshly opened
    /// template.
    /// </summary>
    class ClsETFormF
    {
        /// <summary>
        /// Fills and shows the form for the client, year, period and office currently held in the
        /// Forms.Program statics. WhereString is pasted verbatim into the deposits query just
        /// before its final condition, so it must be empty or begin with a space and an SQL "and"
        /// clause. Returns a user message when no client master row exists, otherwise an empty
        /// string after the document is shown.
        /// </summary>
        public string FormFET(string WhereString)
        {
            // One connection serves every query below: Execute returns a named DataTable and
            // ExecuteResult a single value as text.
            DbConnection cn = new DbConnection();

            // tmp1 is reassigned to each section's query result in turn, and each section's loops
            // read only the result fetched just before them.
            DataTable tmp1 = new DataTable();
            // df gathers the return-period, client and bank results under the names Data, CM and
            // BANK, so later code looks them up by name.
            DataSet df = new DataSet();
            // Used only to turn the period number into the text for block 102.
            ClsCompTax compMonth = new ClsCompTax();
            // Running totals filled by the section loops and read only after those sections have
            // run: nPurday1 from the tax particulars, nPurDu2, nPurDu3 and nPurday2 from the
            // deduction sections, and nSale19 and nSale20 from the inter-state lists. They start
            // at zero, so a section with no rows adds nothing.
            double nPurDUP = 0;
            double nPurday1 = 0;
            double nPurday2 = 0;
            double nPurDu2 = 0;
            double nPurDu3 = 0;
            double nSale19 = 0;
            double nSale20 = 0;
            double nSale22 = 0;
            // Opens the form template from the Reports folder under the data path. Every numeric
            // id passed to oWord below names a block, field or table inside that template, so a
            // changed template means rechecking these ids.
            KDKWord.KDKWord oWord = ClsCommon.StartKDKWord(Forms.Program.vDataPath + "\\Reports\\FormETFormF.ZEN");


            // Writes cFinYear, a dash and the following year, and writes the same text to block
            // 135 next. Convert.ToInt16 throws if cFinYear is not a number.
            ClsCommon.FillBlockText(oWord, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 101, 1, 10, false);
            ClsCommon.FillBlockText(oWord, Forms.Program.cFinYear + "-" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString(), 135, 1, 10, false);
            // SetMonthDate turns the current period number into the text placed in block 102.
            ClsCommon.FillBlockText(oWord, compMonth.SetMonthDate(Forms.Program.nPeriod).ToString(), 102, 1, 10, false);
            // Both strings take the last two characters of a year, so Substring(2, 2) needs a year
            // string of at least four characters. This line uses cFinYear and the next line uses
            // the following year.
            ClsCommon.FillBlockText(oWord,"0104" +Forms.Program.cFinYear.Substring(2, 2), 136, 1, 1, 13, false);
            ClsCommon.FillBlockText(oWord, "3103" + (Convert.ToInt16(Forms.Program.cFinYear) + 1).ToString().Substring(2, 2), 136, 1, 8, 13, false);
            // Loads the return-period row for this client, return, period and year. Only the first
            // row is used, and with no row the designation block keeps its template text.
            df.Merge(cn.Execute("select * from tblreturnperiod where nCodeNo=" + Forms.Program.nCodeNo + " and nReturnID =" + Forms.Program.nReturnID + " and nPeriod =" + Forms.Program.nPeriod + " and nFinYear ='" + Forms.Program.cFinYear + "'", "Data"));
            if (df.Tables["Data"].Rows.Count > 0)
            {
                // The designation is upper-cased before it goes into block 103.
                ClsCommon.FillBlockText(oWord, df.Tables["Data"].Rows[0]["cAuthDesig"].ToString().ToUpper(), 103, 1, 20, true);
            }
            ////Client Details
            df.Merge(cn.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll)+", "+ ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM"));
            // The client query above builds its column list through ClsSecurity.GFSFields, which
            // must supply cClientName, Address, cCircle, cTINNO and the cCity read at the end.
            // With no client row the method returns the message here, and the opened document is
            // never shown.
            if (df.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";
            // Client name and address are joined with " ," and upper-cased, and the same text goes
            // into blocks 107 and 137.
            ClsCommon.FillBlockText(oWord, df.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + df.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 107, 1, 20, true);
            ClsCommon.FillBlockText(oWord, df.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper() + " ," + df.Tables["CM"].Rows[0]["Address"].ToString().ToUpper(), 137, 1, 20, true);
            ClsCommon.FillBlockText(oWord, df.Tables["CM"].Rows[0]["cCircle"].ToString().ToUpper(), 105, 1, 20, true);
            // The TIN is written twice, to blocks 109 and 139, with different final numeric
            // arguments.
            ClsCommon.FillBlockText(oWord, df.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 109, 1, 20, false);
            ClsCommon.FillBlockText(oWord, df.Tables["CM"].Rows[0]["cTINNO"].ToString().ToUpper(), 139, 1, 11, false);

            // Field 108 receives the bare client name, without the address.
            oWord.SetFieldText(108, df.Tables["CM"].Rows[0]["cClientName"].ToString().ToUpper());





            #region "Declaration Purchase"
            ///Declearation Purchase Grid 1
            tmp1 = cn.Execute("Select COM.nRecId as `nRecId`,SP.nCommID as `nCommID`,MAS.cName as`CommName`," +
            "(if(cSPType = 'OutSide UP',SP.nGvalue,0)) as `nGvalue` ," +
            "(if(cSPType = 'From Manufacturer',SP.nGvalue,0)) as `nGvalue1` ," +
            "(if(cSPType = 'From Manufacturer',SP.nOtherE,0)) as `nOtherE`," +
            "(if(cSPType = 'From Manufacturer',SP.nAmtEntryTax,0)) as `nAmtEntryTax`," +
            "(if(cSPType = 'Tax Paid at Preceding Stage',SP.nGvalue,0)) as `nGvalue2`," +
            "(if(cSPType = 'Tax Not Paid at Preceding Stage',SP.nGvalue,0)) as `nGvalue3`," +
            "(if(cSPType = 'Tax Not Paid at Preceding Stage',SP.nOtherE,0)) as `nOtherE1`," +
            "(if(cSPType = 'Other',SP.nGvalue,0)) as `nGvalue4` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON SP.nCommID = COM.nRecID" +
            " left join tblcommoditymaster as `MAS` on COM.cCommId = MAS.nRecID Where SP.nCodeNo=" + Forms.Program.nCodeNo + " and SP.nFinYear=" + Forms.Program.cFinYear + " and SP.nPeriod = '17' " +
            " and SP.nOfficeID = " + Forms.Program.nOfficeID +
            "  and SP.cFromType = 'DPUR' order By SP.nRecid", "tblsprectransgoods");
            // The query above turns each DPUR row of the period into one result row, and its
            // cSPType decides which column holds its value. For example, a 'From Manufacturer' row
            // carries its nGvalue in nGvalue1 and zero in nGvalue, nGvalue2, nGvalue3 and
            // nGvalue4. Rows are not grouped, so a commodity can appear several times, in nRecid
            // order.
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Data starts at table row 3. When the row index reaches the table's row count, a
                // row is added after row i + 3 so the template grows with the data. Every section
                // loop below uses the same pattern.
                if (i + 3 >= oWord.ctl.Tables.GetItem(111).Rows.Count) oWord.AddTableRow(111, i + 3, 1, TableAddPosition.After);

                // The serial number is text such as "1." for the first result row.
                oWord.TableText(111, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(111, i + 3, 2, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(111, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue"].ToString())));
                oWord.TableText(111, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue1"].ToString())));
                oWord.TableText(111, i + 3, 5, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE"].ToString())));
                oWord.TableText(111, i + 3, 6, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nAmtEntryTax"].ToString())));
                nPurDUP += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(111, 6, i + 3, i + 3)));


            }
            ///Declearation Purchase Grid 2

            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 113 continues table 111 for the same tmp1 rows, so row i + 3 in both
                // tables describes the same purchase record.
                if (i + 3 >= oWord.ctl.Tables.GetItem(113).Rows.Count) oWord.AddTableRow(113, i + 3, 1, TableAddPosition.After);

                oWord.TableText(113, i + 3, 1, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue2"].ToString())));
                oWord.TableText(113, i + 3, 2, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue3"].ToString())));
                oWord.TableText(113, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE1"].ToString())));
                oWord.TableText(113, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue4"].ToString())));
                // Column 5 is the row total of eight value columns: columns 3 to 6 of table 111
                // plus columns 1 to 4 of table 113, each read back with GetSum over the single row
                // i + 3. It relies on the first loop having already filled table 111. For example,
                // 100, 0, 5 and 2 in table 111 with zeros in table 113 give 107.
                oWord.TableText(113, i + 3, 5, Convert.ToString(ClsCommon.CheckNegative(oWord.GetSum(111, 3, i + 3, i + 3) + oWord.GetSum(111, 4, i + 3, i + 3) + oWord.GetSum(111, 5, i + 3, i + 3) + oWord.GetSum(111, 6, i + 3, i + 3)
                                                                                                    + oWord.GetSum(113, 1, i + 3, i + 3) + oWord.GetSum(113, 2, i + 3, i + 3) + oWord.GetSum(113, 3, i + 3, i + 3) + oWord.GetSum(113, 4, i + 3, i + 3))));





            }
            #endregion

            #region "Declaration Sales"
            // Same pivot as the purchase query, for DSALE rows. Export, inter-state and transfer
            // types each get a value column and an other-expense column, while 'Other Sales' gets
            // only a value column.
            tmp1 = cn.Execute("Select  SP.nCommID as `nCommID`,MAS.cName as`CommName`," +
           "(if(cSPType = 'Sales in the Course of Export',SP.nGvalue,0)) as `nGvalue`" +
           ",(if(cSPType = 'Sales in the Course of Export',SP.nOtherE,0)) as `nOtherE`" +
           ",(if(cSPType = 'Sales in the Course of Interstate Trade and Commerse',SP.nGvalue,0)) as `nGvalue1`" +
           ",(if(cSPType = 'Sales in the Course of Interstate Trade and Commerse',SP.nOtherE,0)) as `nOtherE1`" +
           ",(if(cSPType = 'Transfer/Consignment of Goods Outside the state',SP.nOtherE,0)) as `nOtherE2`" +
             ",(if(cSPType = 'Other Sales',SP.nGvalue,0)) as `nGvalue2`" +
              ",(if(cSPType = 'Transfer/Consignment of Goods Outside the state',SP.nGvalue,0)) as `nGvalue3` " +
              "From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID = SP.nCommID left join tblcommoditymaster as `MAS` on MAS.nRecID = COM.cCommId" +
              " Where SP.nCodeNo=" + Forms.Program.nCodeNo + " and SP.nFinYear=" + Forms.Program.cFinYear + " and SP.nPeriod = '17'" +
              " and SP.nOfficeID = " + Forms.Program.nOfficeID +
              "  and SP.cFromType = 'DSALE' order By SP.nRecid", "tblsprectransgoods");
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 115 takes the serial, the commodity and the value/other-expense pairs for
                // export, inter-state and transfer. The 'Other Sales' value goes to table 116 in
                // the next loop.
                if (i + 3 >= oWord.ctl.Tables.GetItem(115).Rows.Count) oWord.AddTableRow(115, i + 3, 1, TableAddPosition.After);

                oWord.TableText(115, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(115, i + 3, 2, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(115, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue"].ToString())));
                oWord.TableText(115, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE"].ToString())));
                oWord.TableText(115, i + 3, 5, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue1"].ToString())));
                oWord.TableText(115, i + 3, 6, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE1"].ToString())));
                oWord.TableText(115, i + 3, 7, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue3"].ToString())));
                oWord.TableText(115, i + 3, 8, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE2"].ToString())));


            }
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 116 continues table 115 row for row and reads its cells, so the loop above
                // must run first.
                if (i + 3 >= oWord.ctl.Tables.GetItem(116).Rows.Count) oWord.AddTableRow(116, i + 3, 1, TableAddPosition.After);


                // Column 2 is written before column 3, which reads it back.
                oWord.TableText(116, i + 3, 2, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue2"].ToString())));
                // Column 1 adds the three other-expense columns of table 115 (4, 6 and 8). For
                // example, 10, 0 and 5 give 15.
                oWord.TableText(116, i + 3, 1, Convert.ToString(ClsCommon.CheckNegative(oWord.GetSum(115, 4, i + 3, i + 3) + oWord.GetSum(115, 6, i + 3, i + 3) + oWord.GetSum(115, 8, i + 3, i + 3))));
                // Column 3 is column 1 plus column 2 of this table, so 15 and 200 show 215.
                oWord.TableText(116, i + 3, 3, Convert.ToString(ClsCommon.CheckNegative(oWord.GetSum(116, 1, i + 3, i + 3) + oWord.GetSum(116, 2, i + 3, i + 3))));




            }
            #endregion

            #region "Particulars of Tax as per concerned Acts/Rules"

            // Reads the GrdComptTax rows of tblcopmtaxordeduction, one table row per record. This
            // query filters nPeriod on Forms.Program.EReturnID, whereas the sections after it use
            // the fixed '17'.
            tmp1 = cn.Execute("Select a.nRecID as `nrID`,c.cName as`CommName`,b.nRecId as `CommId` ,a.nTotPur as `nTotPur`,a.nPurValuePS  as `nPurValuePS`,a.nPurValueLT  as `nPurValueLT`," +
            "a.cRate as `cRate`, nAmtOfTax as`nAmtOfTax` from tblcopmtaxordeduction as a left join tblcommoditydetails as b "+
            "ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where  a.nCodeNo=" + Forms.Program.nCodeNo +
            " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = "+Forms.Program.EReturnID+
            "  and  a.cGrdType ='GrdComptTax' and a.nOfficeID = " + Forms.Program.nOfficeID + " order By a.nRecid ", "DATA");

            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 117 holds the serial, commodity, total purchase, two purchase parts, their
                // remainder, rate and tax amount.
                if (i + 3 >= oWord.ctl.Tables.GetItem(117).Rows.Count) oWord.AddTableRow(117, i + 3, 1, TableAddPosition.After);

                oWord.TableText(117, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(117, i + 3, 2, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(117, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nTotPur"].ToString())));
                oWord.TableText(117, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nPurValuePS"].ToString())));
                oWord.TableText(117, i + 3, 5, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nPurValueLT"].ToString())));
                // Column 6 is derived from the cells just written: total purchase minus columns 4
                // and 5. For example, 1000 - 300 - 200 = 500. No CheckNegative call is applied
                // here.
                oWord.TableText(117, i + 3, 6, Convert.ToString(oWord.GetSum(117, 3, i + 3, i + 3) - oWord.GetSum(117, 4, i + 3, i + 3) - oWord.GetSum(117, 5, i + 3, i + 3)));
                oWord.TableText(117, i + 3, 7, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["cRate"].ToString())));
                oWord.TableText(117, i + 3, 8, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nAmtOfTax"].ToString())));
                 // nPurday1 sums the tax-amount cell of every row. It later feeds field 104 and
                 // row 2 of table 140.
                 nPurday1 += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(117, 8, i + 3, i + 3)));

            }
            #endregion

            #region "9.Clauses- 17a-Deductions/Alloowances
            // Groups DSALE rows by commodity and sums value, other expenses and entry tax, so each
            // commodity gives one row. cRate is selected without aggregation.
            tmp1 = cn.Execute("Select SP.nCommID as `nCommID`,SP.cRate `cRate`,MAS.cName as`CommName`,SP.cSPType as`cSPType`," +
                        "SUM(SP.nGvalue) as `nGvalue` " + 
                        ",SUM(SP.nOtherE) as `nOtherE` " + 
                        ",SUM(SP.nAmtEntryTax) as `nAmtEntryTax` From tblsprectransgoods as SP left join tblcommoditydetails as `COM` ON COM.nRecID = SP.nCommID" +
            " left join tblcommoditymaster as `MAS` on MAS.nRecID = COM.cCommId " +
            " Where SP.nCodeNo=" + Forms.Program.nCodeNo + " and SP.nFinYear=" + Forms.Program.cFinYear + " and SP.nPeriod = '17'" +
                        " and SP.nOfficeID = " + Forms.Program.nOfficeID +
                        "  and SP.cFromType = 'DSALE' Group By SP.nCommID order By SP.nRecid", "tblsprectransgoods1");
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
               

                // Table 118 rows hold the serial, commodity, summed value, summed other expenses,
                // rate and summed entry tax.
                if (i + 3 >= oWord.ctl.Tables.GetItem(118).Rows.Count) oWord.AddTableRow(118, i + 3, 1, TableAddPosition.After);
                oWord.TableText(118, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(118, i + 3, 2, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(118, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nGvalue"].ToString())));
                oWord.TableText(118, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nOtherE"].ToString())));
                oWord.TableText(118, i + 3, 5, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["cRate"].ToString())));
                oWord.TableText(118, i + 3, 6, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nAmtEntryTax"].ToString())));
                // nPurDu2 totals the summed entry-tax column across commodities. It feeds fields
                // 103 and 104 and row 3 of table 140.
                nPurDu2 += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(118, 6, i + 3, i + 3)));

            }
            #endregion

            #region "17b,Deductions/Allowances- concerned act/rules"
            // Takes GrdDeductions rows, grouped and summed by commodity. The two loops below write
            // the same result rows into tables 120 and 122.
            tmp1 = cn.Execute("Select a.nRecID as `nrID`,c.cName as`CommName`,b.nRecId as `CommId` ,SUM(a.nTotPur) as `nTotPur`,SUM(a.nPurValuePS)  as `nPurValuePS`,SUM(a.nPurValueLT)  as `nPurValueLT`, " +
            "SUM(a.nAmtOfTax) as`nAmtOfTax`, SUM(a.nValueofGoods) as `nValueofGoods`,SUM(a.nVatInvoice) as `nVatInvoice` from tblcopmtaxordeduction as a "+
            "left join tblcommoditydetails as b ON a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId " +
            "Where  a.nCodeNo=" + Forms.Program.nCodeNo + " and  a.nFinYear  ='" + Forms.Program.cFinYear + "' and a.nPeriod = '17' " +
            " and  a.cGrdType ='GrdDeductions' and a.nOfficeID = " + Forms.Program.nOfficeID + " Group By a.nCommID order By a.nRecid ", "DATA");

            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 120 takes the serial, commodity and three summed purchase values. Table
                // 122 takes the summed tax, goods value and VAT invoice figures of the same rows.
                if (i + 3 >= oWord.ctl.Tables.GetItem(120).Rows.Count) oWord.AddTableRow(120, i + 3, 1, TableAddPosition.After);

                oWord.TableText(120, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(120, i + 3, 2, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(120, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nTotPur"].ToString())));
                oWord.TableText(120, i + 3, 4, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nPurValuePS"].ToString())));
                oWord.TableText(120, i + 3, 5, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nPurValueLT"].ToString())));
                // nPurDu3 totals column 5, the summed nPurValueLT.
                nPurDu3 += Convert.ToDouble(ClsCommon.CheckNegative(oWord.GetSum(120, 5, i + 3, i + 3)));

            }
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 122 extends table 120 row for row and reads its column 5, so the loop
                // above must run first.
                if (i + 3 >= oWord.ctl.Tables.GetItem(122).Rows.Count) oWord.AddTableRow(122, i + 3, 1, TableAddPosition.After);

                oWord.TableText(122, i + 3, 1, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nAmtOfTax"].ToString())));
                oWord.TableText(122, i + 3, 2, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nValueofGoods"].ToString())));
                oWord.TableText(122, i + 3, 3, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nVatInvoice"].ToString())));
                // Column 4 adds column 5 of table 120 and column 3 of this table. For example, 400
                // + 60 = 460.
                oWord.TableText(122, i + 3, 4, Convert.ToString(ClsCommon.CheckNegative(oWord.GetSum(120, 5, i + 3, i + 3) + oWord.GetSum(122, 3, i + 3, i + 3))));
                 // nPurday2 totals the nVatInvoice column. Together with nPurDu2 and nPurDu3, it
                 // makes up the deduction total used below.
                 nPurday2 += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(122, 3, i + 3, i + 3)));
            }
            #endregion

            string cAmtOfTax = cn.ExecuteResult("Select SUM(nAmtOfTax) as `nAmtOfTax` From tblcopmtaxordeduction where nCodeNo=" + Forms.Program.nCodeNo + " and  nFinYear  ='" + Forms.Program.cFinYear + "' and nPeriod = '17' " +
                        " and  cGrdType ='GrdComptTax' and nOfficeID = " + Forms.Program.nOfficeID); 

            // Field 103 gets the total deductions nPurDu2 + nPurDu3 + nPurday2, and field 104 gets
            // nPurday1 less that total. With nPurday1 at 900, nPurDu2 at 100, nPurDu3 at 50 and
            // nPurday2 at 30, field 103 shows 180 and field 104 shows 720.
            oWord.SetFieldText(103, Convert.ToString(ClsCommon.val(nPurDu2.ToString())
                                             +ClsCommon.val(nPurDu3.ToString())+ClsCommon.val(nPurday2.ToString())));
            oWord.SetFieldText(104, Convert.ToString(ClsCommon.val(nPurday1.ToString())
                - (ClsCommon.val(nPurDu2.ToString()) + ClsCommon.val(nPurDu3.ToString()) + ClsCommon.val(nPurday2.ToString()))));


            #region "Authority Signature"

            DataTable tmpAuthsign = new DataTable();
            // Reads the signatory id for this client, year and period, and its sign selects the
            // source table. A negative id names a row of tblownerdetails, a positive one names a
            // row of tblauthsignatory, and zero or no row leaves the signature fields untouched.
            tmpAuthsign = cn.Execute("Select nAuthSignID From  tblreturnperiod  where  nCodeNo = '" + Forms.Program.nCodeNo + "' and nFinYear ='" + Forms.Program.cFinYear + "' and nPeriod = " + Forms.Program.nPeriod + " ", "AtuhSignatory");
            if (tmpAuthsign.Rows.Count > 0)
            {
                // The minus sign is removed from the id text before each lookup, so -7 looks up
                // nRecID 7. Each field value comes from a separate single-value query.
                if (ClsCommon.val(tmpAuthsign.Rows[0]["nAuthSignID"].ToString()) < 0)
                {
                    // Fields 100, 101 and 102 get the name, cFather and status, and fields 105,
                    // 106 and 107 repeat them.
                    oWord.SetFieldText(101, cn.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(100, cn.ExecuteResult("Select cName  From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(102, cn.ExecuteResult("Select  cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    // The status text also goes into row 2, column 5 of table 104.
                    oWord.TableText(104, 2, 5, cn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(105, cn.ExecuteResult("Select cName  From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(106, cn.ExecuteResult("Select cFather From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(107, cn.ExecuteResult("Select cStatus From tblownerdetails Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));

                }
                else if (ClsCommon.val(tmpAuthsign.Rows[0]["nAuthSignID"].ToString()) > 0)
                {
                    // Here the id is already positive, so removing a minus sign changes nothing.
                    // Some lookups use the raw cell value and some the stripped text, with the
                    // same result.
                    oWord.SetFieldText(101, cn.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"]));
                    oWord.SetFieldText(100, cn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(102, cn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.TableText(104, 2, 5, cn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"]));
                    oWord.SetFieldText(105, cn.ExecuteResult("Select cName From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));
                    oWord.SetFieldText(106, cn.ExecuteResult("Select cFather From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"]));
                    oWord.SetFieldText(107, cn.ExecuteResult("Select cStatus From tblauthsignatory Where nCodeNo= " + Forms.Program.nCodeNo + " and nRecID = " + tmpAuthsign.Rows[0]["nAuthSignID"].ToString().Replace("-", "")));


                }
            }
            #endregion

            #region "18a.Tax on Purchases-Particulers of inter-state purchases"
            // Takes LISTPUR rows of tblannexuref1f2, one table row each, in nRecid order. The val
            // of cSPType is used as the supplier's record number in tblcustomer.
            tmp1 = cn.Execute("Select MAS.cName as`CommName`,SP.nCommID as `nCommID`,SP.cSPType as`cSPType`,SP.cInvoiceNo as `cInvoiceNo`" +
                        ",SP.cDate as `cDate`" +
                        ",SP.nValueofGoods as `nValueofGoods` " +
                        ",SP.nSNoFormDRec as `nSNoFormDRec` From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON SP.nCommID =COM.nRecID" +
                        " left join tblcommoditymaster as `MAS` on MAS.nRecId=COM.cCommId " +
                        " Where SP.nCodeNo=" + Forms.Program.nCodeNo + " and SP.nFinYear=" + Forms.Program.cFinYear + " and SP.nPeriod = '17'" +
                        " and SP.nOfficeID = " + Forms.Program.nOfficeID + "  and SP.cFrmType = 'LISTPUR' order By SP.nRecid", "tblannexuref1f2");
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 124 lists each inter-state purchase invoice.
                if (i + 3 >= oWord.ctl.Tables.GetItem(124).Rows.Count) oWord.AddTableRow(124, i + 3, 1, TableAddPosition.After);

                oWord.TableText(124, i + 3, 1, (i + 1).ToString() + ".");
                // The supplier name and TIN come from two extra queries per row against
                // tblcustomer with cType 'SUPP'.
                oWord.TableText(124,i+3, 2, Convert.ToString(ClsCommon.Txt(cn.ExecuteResult("Select cName From tblcustomer  Where nCodeno ="+Forms.Program.nCodeNo + " and nRecid = '" + ClsCommon.val(tmp1.Rows[i]["cSPType"].ToString()) + "' and cType = 'SUPP'"))));
                
                oWord.TableText(124, i + 3, 3, Convert.ToString(cn.ExecuteResult("Select cTIN From tblcustomer  Where nCodeno =" + Forms.Program.nCodeNo + " and nRecid = '" + ClsCommon.val(tmp1.Rows[i]["cSPType"].ToString()) + "' and cType = 'SUPP'")));

                // The invoice number and date share one cell as "number / date".
                oWord.TableText(124, i + 3, 4, tmp1.Rows[i]["cInvoiceNo"].ToString()+ " / "+ tmp1.Rows[i]["cDate"].ToString());
                oWord.TableText(124, i + 3, 5, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(124, i + 3, 6, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nValueofGoods"].ToString())));
                oWord.TableText(124, i + 3, 7, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nSNoFormDRec"].ToString())));
                 // nSale19 totals the value-of-goods column and is written to table 125 after the
                 // loop.
                 nSale19 += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(124, 6, i + 3, i + 3)));
                nSale22 += Convert.ToDouble(ClsCommon.CheckNegative(oWord.GetSum(124, 7, i + 3, i + 3)));


            }
            // Row 1, column 2 of table 125 holds the purchase total, which is zero when there are
            // no rows.
            oWord.TableText(125,1, 2, Convert.ToString(ClsCommon.val(nSale19.ToString())));
            #endregion

            #region "18 B.Particulars of inter-state sales referred in UPTCT Act/Rule"
            // Same layout for LISTSALE rows, with names and TINs taken from tblcustomer records of
            // type 'CUST'.
            tmp1 = cn.Execute("Select MAS.cName as`CommName`,SP.nCommID as `nCommID`,SP.cSPType as`cSPType`" +
                       ",SP.cInvoiceNo as `cInvoiceNo`" +
                       ",SP.cDate as `cDate`" +
                       ",SP.nValueofGoods as `nValueofGoods` " +
                       ",SP.nSNoFormDRec as `nSNoFormDRec` From tblannexuref1f2 as SP left join tblcommoditydetails as `COM` ON SP.nCommID =COM.nRecID" +
                       " left join tblcommoditymaster as `MAS` on MAS.nRecId=COM.cCommId" +
                       " Where SP.nCodeNo=" + Forms.Program.nCodeNo + " and SP.nFinYear=" + Forms.Program.cFinYear + " and SP.nPeriod = '17' " +
                       " and SP.nOfficeID = " + Forms.Program.nOfficeID + " and  SP.cFrmType = 'LISTSALE' order By SP.nRecid", "tblannexuref1f2");
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Table 132 lists each inter-state sale invoice.
                if (i + 3 >= oWord.ctl.Tables.GetItem(132).Rows.Count) oWord.AddTableRow(132, i + 3, 1, TableAddPosition.After);

                oWord.TableText(132, i + 3, 1, (i + 1).ToString() + ".");
                oWord.TableText(132, i + 3, 2, Convert.ToString(ClsCommon.Txt(cn.ExecuteResult("Select cName From tblcustomer  Where nCodeno =" + Forms.Program.nCodeNo + " and nRecid = '" + ClsCommon.val(tmp1.Rows[i]["cSPType"].ToString()) + "' and cType = 'CUST'"))));
                
                oWord.TableText(132, i + 3, 3, Convert.ToString(cn.ExecuteResult("Select cTIN From tblcustomer  Where nCodeno =" + Forms.Program.nCodeNo + " and nRecid = '" + ClsCommon.val(tmp1.Rows[i]["cSPType"].ToString()) + "' and cType = 'CUST'")));

                oWord.TableText(132, i + 3, 4, tmp1.Rows[i]["cInvoiceNo"].ToString() + " / " + tmp1.Rows[i]["cDate"].ToString());
                oWord.TableText(132, i + 3, 5, tmp1.Rows[i]["CommName"].ToString());
                oWord.TableText(132, i + 3, 6, Convert.ToString(ClsCommon.val(tmp1.Rows[i]["nValueofGoods"].ToString())));
                // nSale20 totals column 6 of table 132.
                nSale20 += Convert.ToDouble( ClsCommon.CheckNegative(oWord.GetSum(132, 6, i + 3, i + 3)));


            }
            // Zero is written here when there are no LISTSALE rows.
            oWord.TableText(133,1, 2, Convert.ToString(ClsCommon.val(nSale20.ToString())));
            #endregion

            #region "21,Account Detailse"
            // concat_ws joins the bank name, branch and address with ", " into cName, skipping
            // NULL parts.
            df.Merge(cn.Execute("select *,concat_ws(', ',cBankName,cBranchName,cAddress) cName from tblbankdetails where nCodeNo = '" + Forms.Program.nCodeNo + "'", "BANK"));
            for (int i = 0; i < df.Tables["BANK"].Rows.Count; i++)
            {
                // Uses i + 2 because bank rows start at row 2 of table 106, one row higher than
                // the other tables.
                if (i + 2 >= oWord.ctl.Tables.GetItem(106).Rows.Count) oWord.AddTableRow(106, i + 2, 1, TableAddPosition.After);
                oWord.TableText(106, i + 2, 1, (i + 1).ToString() + ".");
                oWord.TableText(106, i + 2, 2, df.Tables["BANK"].Rows[i]["cName"].ToString().ToUpper());
                oWord.TableText(106, i + 2, 3, df.Tables["BANK"].Rows[i]["cAcType"].ToString().ToUpper());
                oWord.TableText(106, i + 2, 4, df.Tables["BANK"].Rows[i]["cAcNo"].ToString().ToUpper());

            }
            #endregion

            #region "27. Details of deposits of interest/tax/additional tax/penalty under the relevant Act/Rules"
            // Twelve text slots and twelve amount slots per kind, one for each data row of
            // deposits table 129. Each slot collects the payments whose nPayPeriod maps to that
            // row.
            string challan1 = "", challan2 = "", challan3 = "", challan4 = "", challan5 = "", challan6 = "",
                challan7 = "", challan8 = "", challan9 = "", challan10 = "", challan11 = "", challan12 = "",
                CCNo1 = "", CCNo2 = "", CCNo3 = "", CCNo4 = "", CCNo5 = "", CCNo6 = "", CCNo7 = "",
                CCNo8 = "", CCNo9 = "", CCNo10 = "", CCNo11 = "", CCNo12 = "";
            double amount1 = 0, amount2 = 0, amount3 = 0, amount4 = 0, amount5 = 0, amount6 = 0, amount7 = 0
                , amount8 = 0, amount9 = 0, amount10 = 0, amount11 = 0, amount12 = 0, Intamount1 = 0, Intamount2 = 0, Intamount3 = 0, Intamount4 = 0, Intamount5 = 0, Intamount6 = 0, Intamount7 = 0
                , Intamount8 = 0, Intamount9 = 0, Intamount10 = 0, Intamount11 = 0, Intamount12 = 0;


            // Selects ETAX payments for this client, year, period and return, narrowed further by
            // the caller's WhereString.
            tmp1 = cn.Execute("Select nRecID as `Unid`,nPayPeriod, cChallan as `Challan`,cBank as `NameoftheBank`, cBranch as `NameoftheBranch`, cDatePay as `DateofPayment`, nCSTVATAmt  as `Amount`,cTCNo,nIntAmount AS `nIntAmount` from tblvatcstpay Where nCodeno =" + Forms.Program.nCodeNo +
               " and nfinYear ='" + Forms.Program.cFinYear + "' and nPeriod = '" + Forms.Program.nPeriod + "' and nReturnId = " + Forms.Program.nReturnID + " " + WhereString + " and cType ='ETAX'", "tblvatcstpay");
            // Each payment updates the slot for its nPayPeriod and rewrites that row of table 129
            // in full, so after the last matching payment the row shows running totals. Period n
            // goes to row n + 1 for 1 to 12. Periods 13, 14, 15 and 16 share rows 4, 7, 10 and 13
            // with periods 3, 6, 9 and 12, and other values are ignored.
            for (int i = 0; i < tmp1.Rows.Count; i++)
            {
                // Column 3 gathers the TC numbers, then "/", then the payment dates, each entry
                // prefixed with a space. For example, two payments A1 and A2 with dates D1 and D2
                // give " A1 A2/ D1 D2". Column 4 holds the tax, column 5 the interest and column 6
                // their sum, so 500 and 20 give 520.
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "1")
                {
                    amount1 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo1 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    Intamount1 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    challan1 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 2, 3, CCNo1.ToString() + "/" + challan1.ToString());
                    oWord.TableText(129, 2, 4, Convert.ToString(amount1));
                    oWord.TableText(129, 2, 5, Convert.ToString(Intamount1));
                    oWord.TableText(129, 2, 6, Convert.ToString(ClsCommon.val(amount1.ToString()) + ClsCommon.val(Intamount1.ToString())));
                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "2")
                {
                    amount2 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo2 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    challan2 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 3, 3, CCNo2.ToString() + "/" + challan2.ToString());
                    Intamount2 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 3, 4, Convert.ToString(amount2));
                    oWord.TableText(129, 3, 5, Convert.ToString(Intamount2));
                    oWord.TableText(129, 3, 6, Convert.ToString(ClsCommon.val(amount2.ToString()) + ClsCommon.val(Intamount2.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "3" || tmp1.Rows[i]["nPayPeriod"].ToString() == "13")
                {
                    amount3 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo3 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    challan3 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 4, 3, CCNo3.ToString() + "/" + challan3.ToString());
                    oWord.TableText(129, 4, 4, Convert.ToString(amount3));
                    Intamount3 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 4, 5, Convert.ToString(Intamount3));
                    oWord.TableText(129, 4, 6, Convert.ToString(ClsCommon.val(amount3.ToString()) + ClsCommon.val(Intamount3.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "4")
                {
                    amount4 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo4 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    challan4 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 5, 3, CCNo4.ToString() + "/" + challan4.ToString());
                    oWord.TableText(129, 5, 4, Convert.ToString(amount4));
                    Intamount4 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 5, 5, Convert.ToString(Intamount4));
                    oWord.TableText(129, 5, 6, Convert.ToString(ClsCommon.val(amount4.ToString()) + ClsCommon.val(Intamount4.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "5")
                {
                    amount5 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo5 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    challan5 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 6, 3, CCNo5.ToString() + "/" + challan5.ToString());
                    oWord.TableText(129, 6, 4, Convert.ToString(amount5));
                    Intamount5 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 6, 5, Convert.ToString(Intamount5));
                    oWord.TableText(129, 6, 6, Convert.ToString(ClsCommon.val(amount5.ToString()) + ClsCommon.val(Intamount5.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "6" || tmp1.Rows[i]["nPayPeriod"].ToString() == "14")
                {
                    amount6 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    CCNo6 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    challan6 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 7, 3, CCNo6.ToString() + "/" + challan6.ToString());
                    oWord.TableText(129, 7, 4, Convert.ToString(amount6));
                    Intamount6 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 7, 5, Convert.ToString(Intamount6));
                    oWord.TableText(129, 7, 6, Convert.ToString(ClsCommon.val(amount6.ToString()) + ClsCommon.val(Intamount6.ToString())));

                }
                // From period 7 on, the variable roles swap: challan holds TC numbers and CCNo
                // holds dates. The cell text still keeps the TC-numbers-then-dates order used
                // above.
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "7")
                {
                    amount7 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan7 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo7 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 8, 3, challan7.ToString() + "/" + CCNo7.ToString());
                    oWord.TableText(129, 8, 4, Convert.ToString(amount7));
                    Intamount7 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 8, 5, Convert.ToString(Intamount7));
                    oWord.TableText(129, 8, 6, Convert.ToString(ClsCommon.val(amount7.ToString()) + ClsCommon.val(Intamount7.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "8")
                {
                    amount8 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan8 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo8 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 9, 3, challan8.ToString() + "/" + CCNo8.ToString());
                    oWord.TableText(129, 9, 4, Convert.ToString(amount8));
                    Intamount8 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 9, 5, Convert.ToString(Intamount8));
                    oWord.TableText(129, 9, 6, Convert.ToString(ClsCommon.val(amount8.ToString()) + ClsCommon.val(Intamount8.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "9" || tmp1.Rows[i]["nPayPeriod"].ToString() == "15")
                {
                    amount9 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan9 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo9 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 10, 3, challan9.ToString() + "/" + CCNo9.ToString());
                    oWord.TableText(129, 10, 4, Convert.ToString(amount9));
                    Intamount9 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 10, 5, Convert.ToString(Intamount9));
                    oWord.TableText(129, 10, 6, Convert.ToString(ClsCommon.val(amount9.ToString()) + ClsCommon.val(Intamount9.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "10")
                {
                    amount10 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan10 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo10 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 11, 3, challan10.ToString() + "/" + CCNo10.ToString());
                    oWord.TableText(129, 11, 4, Convert.ToString(amount10));
                    Intamount10 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 11, 5, Convert.ToString(Intamount10));
                    oWord.TableText(129, 11, 6, Convert.ToString(ClsCommon.val(amount10.ToString()) + ClsCommon.val(Intamount10.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "11")
                {
                    amount11 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan11 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo11 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 12, 3, challan11.ToString() + "/" + CCNo11.ToString());
                    oWord.TableText(129, 12, 4, Convert.ToString(amount11));
                    Intamount11 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 12, 5, Convert.ToString(Intamount11));
                    oWord.TableText(129, 12, 6, Convert.ToString(ClsCommon.val(amount11.ToString()) + ClsCommon.val(Intamount11.ToString())));

                }
                if (tmp1.Rows[i]["nPayPeriod"].ToString() == "12" || tmp1.Rows[i]["nPayPeriod"].ToString() == "16")
                {
                    amount12 += ClsCommon.val(tmp1.Rows[i]["Amount"].ToString());
                    challan12 += " " + tmp1.Rows[i]["cTCNo"].ToString();
                    CCNo12 += " " + tmp1.Rows[i]["DateofPayment"].ToString();
                    oWord.TableText(129, 13, 3, challan12.ToString() + "/" + CCNo12.ToString());
                    oWord.TableText(129, 13, 4, Convert.ToString(amount12));
                    Intamount12 += ClsCommon.val(tmp1.Rows[i]["nIntAmount"].ToString());
                    oWord.TableText(129, 13, 5, Convert.ToString(Intamount12));
                    oWord.TableText(129, 13, 6, Convert.ToString(ClsCommon.val(amount12.ToString()) + ClsCommon.val(Intamount12.ToString())));

                }

            }
            // Table 130 shows the total of column 6 over rows 2 to 13 of table 129, which is tax
            // plus interest for all periods.
            oWord.TableText(130, 1, 2, Convert.ToString(oWord.GetSum(129, 6, 2, 13)));
            #endregion

            #region "28.Value Added Tax Adjustment Statement"

            // Table 140 restates totals in column 3, rows 2 to 7. The rows are the tax amount, the
            // entry-tax deduction, the other two deductions, the net tax (row 2 minus rows 3 and
            // 4), the deposits, and row 5 minus row 6. For example, 900, 100 and 80 give a net of
            // 720, and deposits of 500 leave 220.
            oWord.TableText(140, 2, 3, Convert.ToString(nPurday1));
            oWord.TableText(140, 3, 3, Convert.ToString(nPurDu2));
            oWord.TableText(140, 4, 3, Convert.ToString(ClsCommon.val(nPurDu3.ToString()) + ClsCommon.val(nPurday2.ToString())));
            oWord.TableText(140, 5, 3, Convert.ToString(ClsCommon.val(nPurday1.ToString()) - (ClsCommon.val(nPurDu2.ToString()) + ClsCommon.val(nPurDu3.ToString()) + ClsCommon.val(nPurday2.ToString()))));
            // Row 6 repeats the deposit total written to table 130.
            oWord.TableText(140, 6, 3, Convert.ToString(oWord.GetSum(129, 6, 2, 13)));
            // Row 7 reads rows 5 and 6 back with GetSum, so both must be written before it.
            oWord.TableText(140, 7, 3, Convert.ToString(oWord.GetSum(140, 3, 5, 5) - oWord.GetSum(140, 3, 6, 6)));

            #endregion
            // Today's date goes into row 2, column 2 of table 104 as day/month/year. Day and month
            // are two digits each, and the year is its last two digits.
            DateTime date1 = new DateTime();
            string strDiff = "";
            date1 = Convert.ToDateTime(System.DateTime.Now);
            strDiff = date1.Date.ToString("dd") + "/" + date1.Date.ToString("MM") + "/" + date1.Date.ToString("yy");
            if (strDiff != "")
            {
                oWord.TableText(104, 2, 2, strDiff);
            }

            // Re-runs the client query and its empty check before reading cCity.
            df.Merge(cn.Execute("Select " + ClsSecurity.GFSFields(fReturnFields.fAll) + ", " + ClsSecurity.GFSFields(fReturnFields.fAdd1) + "," + ClsSecurity.GFSFields(fReturnFields.fAdd2) + " from tblClientmaster where nCodeNo=" + Forms.Program.nCodeNo, "CM"));
            if (df.Tables["CM"].Rows.Count == 0) return "Please Create a client in Client Master, and try again";
            // The upper-cased city goes into row 1, column 2 of table 104.
            oWord.TableText(104, 1, 2, df.Tables["CM"].Rows[0]["cCity"].ToString().ToUpper());

            // The letterhead header is applied before the document is shown. The empty return
            // tells the caller the form was built.
            Forms.FrmLetterHeadMaster lHead = new Forms.FrmLetterHeadMaster();
            lHead.SetHeader(oWord);
            oWord.ShowWord();
            return "";


        }
    }
}
