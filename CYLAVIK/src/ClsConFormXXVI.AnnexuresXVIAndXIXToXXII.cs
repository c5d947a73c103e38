/*
 * Fills annexure tables XVI and XIX to XXII of a report held in a KDKWord document. Each method
 * reads rows for the current dealer, financial year and return from Program, always with period
 * '17', and narrows them further by the caller's WhereString. It then writes one numbered row per
 * record into a fixed table of the document, growing the table as needed. If nothing is found, it
 * writes the 'Opt_Annual' text from tblListFill into the first data row instead. The NilText and
 * Manufacturer fields belong to the class and are overwritten on each call, so a value read here
 * holds only until the next method sets it.
 */
using System;
using System.Data;
using System.Linq;
using TXTextControl;
using CYLAVIK;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        /// <summary>
        /// Lists credit notes in table 146, with data starting at row 3. The customer join keeps
        /// its cType='CUST' test inside the ON clause, so a credit note without a matching customer
        /// still appears, with empty address parts.
        /// </summary>
        private void ANNEXUREXVI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {

            // The nil text is read before the data query, so the else branch below can use it.
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // concat_ws skips NULL arguments, so missing address parts leave no empty slot between
            // the commas.
            System.Data.DataTable MItemTable = Con.Execute("Select concat_ws(', ',b.cName,cBldNo,cBldName,cStreet,cArea,cCity,cDistrict,cState) Address, cTin, concat_ws(',',nNo,cDate) NoDate, C.cName  , a.cDateInvoice , concat_ws(',',a.nExcAmtSale,a.nAmountTax) SaleTaxAmt, a.nAmountExTaxCr, a.nAmountTaxCr from tbllistcredit as a left join tblcustomer as b  On a.nPurID=b.nRecID  and b.cType='CUST' left join tblcommoditydetails as D  On a.nCommID=D.nRecID left join tblcommoditymaster as C On D.cCommID=C.nRecID Where a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " order By a.nRecid ", "ANNXVI");
            if (MItemTable.Rows.Count > 0)
            {
                for (int I = 0; I < MItemTable.Rows.Count; I++)
                {
                    // A row is added when the row about to be written is the table's last row or
                    // beyond it. For example, with 3 template rows, writing row 3 first grows the
                    // table to 4 rows, so one spare row always follows the data.
                    if ((I + 3) >= ((TextControlBase)kd.ctl).Tables.GetItem(146).Rows.Count) kd.AddTableRow(146, I + 3, 1, TableAddPosition.After);
                    // Column 1 holds the 1-based serial number, so record I = 0 is numbered 1 in
                    // row 3.
                    kd.TableText(146, I + 3, 1, (I + 1).ToString().ToUpper());
                    kd.TableText(146, I + 3, 2, MItemTable.Rows[I][0].ToString().ToUpper()); //Name
                    kd.TableText(146, I + 3, 3, MItemTable.Rows[I][1].ToString().ToUpper()); //Tin
                    kd.TableText(146, I + 3, 4, MItemTable.Rows[I][2].ToString().ToUpper()); //NoDate             
                    kd.TableText(146, I + 3, 5, MItemTable.Rows[I][3].ToString().ToUpper()); //ItemName
                    kd.TableText(146, I + 3, 6, MItemTable.Rows[I][4].ToString().ToUpper()); //DatewCreditNote
                    kd.TableText(146, I + 3, 7, MItemTable.Rows[I][5].ToString().ToUpper()); //SaleTaxAmt
                    kd.TableText(146, I + 3, 8, MItemTable.Rows[I][6].ToString().ToUpper()); //nAmountExTaxCr
                    kd.TableText(146, I + 3, 9, MItemTable.Rows[I][7].ToString().ToUpper()); //nAmountTaxCr

                }
            }
            else
            {
                // With no records, only columns 2 to 9 of row 3 receive the nil text, and the
                // serial column stays blank.
                for (int I = 2; I <= 9; I++)
                {
                    kd.TableText(146, 3, I, NilText);
                }
            }
        }

        /// <summary>
        /// Lists tblritcdetails rows tagged 'taskTaxableGoods' in table 149, with data starting at
        /// row 4 because this template has one more header row than table 146.
        /// </summary>
        private void ANNEXUREXIX(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {

            //Rule No:7(8) Annexure XIX Details of taxable goods for which the tax has not been paid or claimed
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // The last column is computed as claimed minus admissible, so it is negative when less
            // was claimed than allowed.
            System.Data.DataTable MItemTable = Con.Execute("Select MAS.cName, RITC.nQty, RITC.nPurValue, RITC.nRate, RITC.nAdmAmt, RITC.nClaAmt, (RITC.nClaAmt-RITC.nAdmAmt)  From tblritcdetails as RITC left join tblcommoditydetails as COM  On RITC.nCommID=COM.nRecID left join tblcommoditymaster as MAS On COM.cCommID=MAS.nRecID  where RITC.nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and RITC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and RITC.nPeriod = '17' and RITC.nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " and RITC.cTableId = 'taskTaxableGoods' " + WhereString + " order By RITC.nRecID"  , "ANNXIX");
            if (MItemTable.Rows.Count > 0)
            {
                for (int I = 0; I < MItemTable.Rows.Count; I++)
                {
                    // Same growth rule as the other annexures, offset by 4 to match this table's
                    // first data row.
                    if ((I + 4) >= ((TextControlBase)kd.ctl).Tables.GetItem(149).Rows.Count) kd.AddTableRow(149, I + 4, 1, TableAddPosition.After);
                    kd.TableText(149, I + 4, 1, (I + 1).ToString().ToUpper());
                    kd.TableText(149, I + 4, 2, MItemTable.Rows[I][0].ToString().ToUpper()); //Commodity
                    kd.TableText(149, I + 4, 3, MItemTable.Rows[I][1].ToString().ToUpper()); //Quantity
                    kd.TableText(149, I + 4, 4, MItemTable.Rows[I][2].ToString().ToUpper()); //Purchase Value
                    kd.TableText(149, I + 4, 5, MItemTable.Rows[I][3].ToString().ToUpper()); //Rate
                    kd.TableText(149, I + 4, 6, MItemTable.Rows[I][4].ToString().ToUpper()); //Admissible Amt
                    kd.TableText(149, I + 4, 7, MItemTable.Rows[I][5].ToString().ToUpper()); //Amount Claimed 
                    kd.TableText(149, I + 4, 8, MItemTable.Rows[I][6].ToString().ToUpper()); //Amount Not Claimed

                }
            }
            else
            {
                // Columns 2 to 8 match the eight columns filled per record; column 1 is left
                // empty.
                for (int I = 2; I <= 8; I++)
                {
                    kd.TableText(149, 4, I, NilText);
                }
            }
        }
    

        /// <summary>
        /// Lists tblritcdetails rows tagged 'taskManufProPac' in table 150 and adds a Total row for
        /// the last column. k tracks the row just after the last data row.
        /// </summary>
        private void ANNEXUREXX(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {

            //Rule 7(8) Annexure XX Details of manufacturing processes in respect of which exemption of tax on packing    material is claimed
            int k = 4;
            double Total = 0;
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            // MAS.cName is selected twice, so columns 2 and 3 of each row show the same commodity
            // name.
            System.Data.DataTable MItemTable = Con.Execute("Select MAS.cName, MAS.cName, RITC.nQty, RITC.nPurValue, RITC.nRate, RITC.nAdmAmt, RITC.nClaAmt, (RITC.nClaAmt-RITC.nAdmAmt)  From tblritcdetails as RITC left join tblcommoditydetails as COM  On RITC.nCommID=COM.nRecID left join tblcommoditymaster as MAS On COM.cCommID=MAS.nRecID where RITC.nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and RITC.nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and RITC.nPeriod ='17' and RITC.nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " and RITC.cTableId = 'taskManufProPac' " + WhereString + " order By RITC.nRecID", "ANNXX");
            if (MItemTable.Rows.Count > 0)
            {
                for (int I = 0; I < MItemTable.Rows.Count; I++)
                {
                    // The running total sums index 7, the claimed-minus-admissible value that is
                    // also shown in column 9.
                    Total = Total + ClsCommon.val(MItemTable.Rows[I][7].ToString());
                    if ((I + 4) >= ((TextControlBase)kd.ctl).Tables.GetItem(150).Rows.Count) kd.AddTableRow(150, I + 4, 1, TableAddPosition.After);
                    kd.TableText(150, I + 4, 1, (I + 1).ToString().ToUpper());
                    kd.TableText(150, I + 4, 2, MItemTable.Rows[I][0].ToString().ToUpper()); //Commodity
                    kd.TableText(150, I + 4, 3, MItemTable.Rows[I][1].ToString().ToUpper()); //Commodity
                    kd.TableText(150, I + 4, 4, MItemTable.Rows[I][2].ToString().ToUpper()); //Quantity
                    kd.TableText(150, I + 4, 5, MItemTable.Rows[I][3].ToString().ToUpper()); //Purchase Value
                    kd.TableText(150, I + 4, 6, MItemTable.Rows[I][4].ToString().ToUpper()); //Rate
                    kd.TableText(150, I + 4, 7, MItemTable.Rows[I][5].ToString().ToUpper()); //Admissible Amt
                    kd.TableText(150, I + 4, 8, MItemTable.Rows[I][6].ToString().ToUpper()); //Amount Claimed
                    kd.TableText(150, I + 4, 9, MItemTable.Rows[I][7].ToString().ToUpper()); //Amount Not Claimed
                    // After n records, k is 4 + n. For example, 2 records fill rows 4 and 5 and
                    // leave k at 6 for the Total row.
                    k++;
                }
                // Row k exists because the growth rule leaves one row after the last data row,
                // unless the template already had more rows.
                kd.TableText(150, k, 2, "Total");
                kd.TableText(150, k, 9, Total.ToString());
            }
            else
            {
                for (int I = 2; I <= 9; I++)
                {
                    kd.TableText(150, 4, I, NilText);
                }
            }
        }

        /// <summary>
        /// Lists purchases of 'Capital Goods' in table 151, but only when the dealer's
        /// nIsManufacturer reads as 1. In any other case, nothing is written, not even the nil
        /// text.
        /// </summary>
        private void ANNEXUREXXI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {

            //Details of capital goods in respect of which exemption is claimed in accordance with the provisions of sub-rule (2) of Rule 7 of the Orissa Value Added Tax Rules, 2005.

            int k = 4;
            double Total = 0;
            // The ?? operator turns a null query result into an empty string before ClsCommon.val
            // parses it.
            Manufacturer = Con.ExecuteResult("Select nIsManufacturer from tbladdbusdetails where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "  ");
            if (ClsCommon.val(Manufacturer ?? "") == 1)
            {

                NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
                // Tax is back-calculated when nWTIncluded = 1, using nAmt*rate/(100+addrate+rate);
                // otherwise it is nAmt*rate/100. For example, with nAmt 1050, cRate 5 and cAddRate
                // 0, the tax is 50 when it is included and round(52.5) when it is not.
                // 'AmtInstall' divides the rounded tax by 3 after rounding, so it can carry a
                // fraction, such as 16.67 for 50.
                System.Data.DataTable MItemTable = Con.Execute("Select a.cType ,a.nQty ,a.nTax, round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'RD', round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'Tre', round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'CapGoods', round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100)) 'ITC', round(if(a.nWTIncluded=1,(a.nAmt*b.cRate/(100+b.cAddRate+b.cRate)),a.nAmt*b.cRate/100))/3 'AmtInstall' ,nAmt from tblpurunregister as a left join tblcommoditydetails as b ON a.nCommID=b.nRecID Where a.cType='Capital Goods' and a.nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + " and  a.nFinYear  ='" + CYLAVIK.Forms.Program.cFinYear + "' and a.nPeriod = '17' and a.nReturnID =" + CYLAVIK.Forms.Program.nReturnID + " and  a.cTableid ='PURREGVATGOODS' " + WhereString + "  order By a.nRecid ", "ANNXXI");
                if (MItemTable.Rows.Count > 0)
                {
                    for (int I = 0; I < MItemTable.Rows.Count; I++)
                    {
                        // The total adds up index 7, AmtInstall, which is the value shown in
                        // column 9.
                        Total = Total + ClsCommon.val(MItemTable.Rows[I][7].ToString());
                        if ((I + 4) >= ((TextControlBase)kd.ctl).Tables.GetItem(151).Rows.Count) kd.AddTableRow(151, I + 4, 1, TableAddPosition.After);
                        kd.TableText(151, I + 4, 1, (I + 1).ToString().ToUpper());
                        // Unlike the other annexures, these values are written as returned,
                        // without ToUpper.
                        kd.TableText(151, I + 4, 2, MItemTable.Rows[I][0].ToString());
                        kd.TableText(151, I + 4, 3, MItemTable.Rows[I][1].ToString());                 //Quantity
                        // Column 4 takes index 8, the raw nAmt, and skips over indexes 2 to 7.
                        // Index 2, nTax, is never written.
                        kd.TableText(151, I + 4, 4, MItemTable.Rows[I][8].ToString());                 //Purchase Value
                        kd.TableText(151, I + 4, 5, MItemTable.Rows[I][3].ToString());
                        kd.TableText(151, I + 4, 6, MItemTable.Rows[I][4].ToString());
                        kd.TableText(151, I + 4, 7, MItemTable.Rows[I][5].ToString());
                        kd.TableText(151, I + 4, 8, MItemTable.Rows[I][6].ToString());
                        kd.TableText(151, I + 4, 9, MItemTable.Rows[I][7].ToString());                
                        k++;
                    }
                    kd.TableText(151, k, 2, "Total");
                    kd.TableText(151, k, 9, Total.ToString());
                }
                else
                {
                    // This branch runs only for manufacturers with no capital goods rows. It fills
                    // columns 2 to 9 of row 4.
                    for (int I = 2; I <= 9; I++)
                    {
                        kd.TableText(151, 4, I, NilText);
                    }
                }
            }
        }

        /// <summary>
        /// Lists tblritc rows in table 152 from row 3, only for manufacturers, and keeps four
        /// separate totals for the Total row.
        /// </summary>
        private void ANNEXUREXXII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {

            //Details of capital goods in respect of which exemption is claimed in accordance with the provisions of sub-     rule (2) of Rule 7 of the Orissa Value Added Tax Rules, 2005.

            int k = 3;
            double Total1 = 0;
            double Total2 = 0;
            double Total3 = 0;
            double Total4 = 0;
            // The manufacturer check is read again here rather than reused from the field, so this
            // method does not depend on call order.
            Manufacturer = Con.ExecuteResult("Select nIsManufacturer from tbladdbusdetails where nCodeNo=" + CYLAVIK.Forms.Program.nCodeNo + "  ");
            if (ClsCommon.val(Manufacturer ?? "") == 1)
            {
                NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
                // Unlike the tblritcdetails queries, this one applies no cTableId filter, so every
                // tblritc row for the return is listed.
                System.Data.DataTable MItemTable = Con.Execute("Select cDescription, nQTY, nExcTax, nREgAmt, nTreaAmt, nDisQty, nDisValue, nIntupTax, nRITCAmt, nInsAmt From tblritc where nCodeNo= " + CYLAVIK.Forms.Program.nCodeNo + " and nFinYear = '" + CYLAVIK.Forms.Program.cFinYear + "' and nPeriod ='17' and nReturnID = " + CYLAVIK.Forms.Program.nReturnID + " " + WhereString + " order By nRecID", "ANNXXII");
                if (MItemTable.Rows.Count > 0)
                {
                    for (int I = 0; I < MItemTable.Rows.Count; I++)
                    {
                        // The four totals sum indexes 3, 4, 8 and 9, which are the values written
                        // to columns 5, 6, 10 and 11.
                        Total1 = Total1 + ClsCommon.val(MItemTable.Rows[I][3].ToString());
                        Total2 = Total2 + ClsCommon.val(MItemTable.Rows[I][4].ToString());
                        Total3 = Total3 + ClsCommon.val(MItemTable.Rows[I][8].ToString());
                        Total4 = Total4 + ClsCommon.val(MItemTable.Rows[I][9].ToString());
                        // Offset 3 matches k's start of 3, so k ends one row past the last data
                        // row.
                        if ((I + 3) >= ((TextControlBase)kd.ctl).Tables.GetItem(152).Rows.Count) kd.AddTableRow(152, I + 3, 1, TableAddPosition.After);
                        kd.TableText(152, I + 3, 1, (I + 1).ToString().ToUpper());
                        kd.TableText(152, I + 3, 2, MItemTable.Rows[I][0].ToString().ToUpper()); //Details
                        kd.TableText(152, I + 3, 3, MItemTable.Rows[I][1].ToString().ToUpper()); //Quantity
                        kd.TableText(152, I + 3, 4, MItemTable.Rows[I][2].ToString().ToUpper()); //Excise Duty
                        kd.TableText(152, I + 3, 5, MItemTable.Rows[I][3].ToString().ToUpper()); //Regular Duty
                        kd.TableText(152, I + 3, 6, MItemTable.Rows[I][4].ToString().ToUpper()); //Rule 8(7) Duty 
                        kd.TableText(152, I + 3, 7, MItemTable.Rows[I][5].ToString().ToUpper()); //Discount Quantity
                        kd.TableText(152, I + 3, 8, MItemTable.Rows[I][6].ToString().ToUpper()); //Discount Amount
                        kd.TableText(152, I + 3, 9, MItemTable.Rows[I][7].ToString().ToUpper()); //Input Tax
                        kd.TableText(152, I + 3, 10, MItemTable.Rows[I][8].ToString().ToUpper()); //ITC
                        kd.TableText(152, I + 3, 11, MItemTable.Rows[I][9].ToString().ToUpper()); //Inspection

                        k++;
                    }
                    // Only the columns with a total receive a value; the other cells in row k keep
                    // whatever the template holds.
                    kd.TableText(152, k, 2, "Total");
                    kd.TableText(152, k, 5, Total1.ToString());
                    kd.TableText(152, k, 6, Total2.ToString());
                    kd.TableText(152, k, 10, Total3.ToString());
                    kd.TableText(152, k, 11, Total4.ToString());
                }
                else
                {
                    // The nil text spans columns 2 to 11, the full width filled per record.
                    for (int I = 2; I <= 11; I++)
                    {
                        kd.TableText(152, 3, I, NilText);
                    }
                }
            }
        }
    }
}
