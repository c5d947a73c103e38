using System;
using System.Data;
using CYLAVIK.Forms;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        // Annexures I, II, VI and VII and the exempt import figure are the ones ClsConFormXXVIA
        // holds (the same tables of the annual return: 124, 125, 129 and 130).
        void AnnexureI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            new ClsConFormXXVIA().ANNEXUREI(TbID, Row, RowID, Con, kd, WhereString);
        }

        void AnnexureII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            new ClsConFormXXVIA().ANNEXUREII(TbID, Row, RowID, Con, kd, WhereString);
        }

        void ANNEXUREVI(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            new ClsConFormXXVIA().ANNEXUREVI(TbID, Row, RowID, Con, kd, WhereString);
        }

        void ANNEXUREVII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            new ClsConFormXXVIA().ANNEXUREVII(TbID, Row, RowID, Con, kd, WhereString);
        }

        public double ExemptImport(string WhereString)
        {
            return new ClsConFormXXVIA().ExemptImport(WhereString);
        }

        /// <summary>
        /// Taxable turnover details: one row per commodity and rate of the year's sales within the
        /// State (exempt goods left out), from row Row of table TbID, then a total row.
        /// </summary>
        void ANNEXUREIII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            DataTable dt = Con.Execute("Select c.cName as `cName`, concat_ws('+',b.cRate,b.cAddRate) as `cRate`, IFNULL(SUM(a.nTaxableAmt),0) as `nTaxable`, IFNULL(SUM(a.nTaxCollected),0) as `nTax` From tblsalestatedetails as `a` left join tblcommoditydetails as `b` On a.nCommID=b.nRecId left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where a.nCodeNo=? and a.nFinYear = ? and a.nPeriod ='17' and a.nReturnID = ? and a.cGoodsType<>'Exempt' " + WhereString + " group By a.nCommID order by c.cName", "ANNIII", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID });
            FillList(TbID, Row, kd, dt, 4);
        }

        /// <summary>
        /// Summary of purchases and sales: one row per commodity with the year's purchases (registers)
        /// and sales within the State, from row Row of table TbID, then a total row.
        /// </summary>
        void ANNEXUREV(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            DataTable dt = Con.Execute("Select c.cName as `cName`, (Select IFNULL(SUM(p.nGPurchase),0) From tblpurunregister as p Where p.nCommID=b.nRecId and p.nCodeNo=? and p.nFinYear=? and p.nPeriod='17' and p.nReturnID=? " + WhereString + ") as `nPurchase`, (Select IFNULL(SUM(s.nGAmount),0) From tblsalestatedetails as s Where s.nCommID=b.nRecId and s.nCodeNo=? and s.nFinYear=? and s.nPeriod='17' and s.nReturnID=? " + WhereString + ") as `nSale` From tblcommoditydetails as `b` left join tblcommoditymaster as `c` ON b.cCommId=c.nRecId Where b.nCodeNo=? and b.nFinYear = ? and b.nPeriod ='17' and b.nReturnID = ? having nPurchase<>0 or nSale<>0 order by c.cName", "ANNV", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID, Program.nCodeNo, Program.cFinYear, Program.nReturnID, Program.nCodeNo, Program.cFinYear, Program.nReturnID });
            FillList(TbID, Row, kd, dt, 3);
        }

        /// <summary>Purchase returns of the year (debit notes), from row Row of table TbID.</summary>
        void ANNEXUREVIII(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            DataTable dt = Con.Execute("Select concat_ws(', ',b.cName,b.cCity) as `cName`, b.cTin as `cTin`, concat_ws(',',a.cInvoiceNo,a.cInvoiceDate) as `NoDate`, a.cReturnDate as `cReturnDate`, a.nRAmt as `nRAmt`, a.nRTaxVal as `nRTaxVal` From tblpurretdet as a left join tblcustomer as b On a.nDealerID=b.nRecID Where a.nCodeNo=? and a.nFinYear =? and a.nPeriod = '17' and a.nReturnID =? " + WhereString + " order By a.nRecID", "ANNVIII", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID });
            FillList(TbID, Row, kd, dt, 6);
        }

        /// <summary>Sales returns of the year in detail, from row Row of table TbID.</summary>
        void ANNEXUREVIII1(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            DataTable dt = Con.Execute("Select concat_ws(', ',b.cName,b.cCity) as `cName`, b.cTin as `cTin`, concat_ws(',',a.cInvoiceNo,a.cInvoiceDate) as `NoDate`, a.cReturnDate as `cReturnDate`, a.nRAmt as `nRAmt`, a.nRTaxVal as `nRTaxVal` From tblsaleretdet as a left join tblcustomer as b On a.nPurID=b.nRecID Where a.nCodeNo=? and a.nFinYear =? and a.nPeriod = '17' and a.nReturnID =? " + WhereString + " order By a.nRecID", "ANNVIII1", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID });
            FillList(TbID, Row, kd, dt, 6);
        }

        /// <summary>Tax deposited during the year (VAT challans), from row Row of table TbID.</summary>
        void ANNEXUREIX(int TbID, int Row, string RowID, DbConnection Con, KDKWord.KDKWord kd, string WhereString)
        {
            NilText = Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_Annual'");
            DataTable dt = Con.Execute("Select concat_ws(', ',cBank,cBranch) as `cBank`, cChallan, cDatePay, nCSTVATAmt, nIntAmount From tblvatcstpay Where nCodeNo=? and nFinYear =? and nReturnID =? and cType='VAT' " + WhereString + " order By nRecID", "ANNIX", new object[] { Program.nCodeNo, Program.cFinYear, Program.nReturnID });
            FillList(TbID, Row, kd, dt, 5);
        }

        // Writes the rows of dt from row Row of table TbID: a serial number in column 1, the
        // columns of dt from column 2 on, adding rows as the template runs out, then a total row
        // of the amount columns (firstSum to the last).
        // Without rows, the first row shows NilText (the "Nil" text) in every column.
        void FillList(int TbID, int Row, KDKWord.KDKWord kd, DataTable dt, int firstSum)
        {
            int nCols = dt.Columns.Count;
            if (dt.Rows.Count == 0)
            {
                for (int k = 2; k <= nCols + 1; k++)
                    kd.TableText(TbID, Row, k, NilText);
                return;
            }
            for (int j = 0; j < dt.Rows.Count; j++)
            {
                if (Row + j >= kd.ctl.Tables.GetItem(TbID).Rows.Count)
                    kd.AddTableRow(TbID, Row + j, 1, TXTextControl.TableAddPosition.After);
                kd.TableText(TbID, Row + j, 1, (j + 1).ToString());
                for (int k = 0; k < nCols; k++)
                    kd.TableText(TbID, Row + j, k + 2, dt.Rows[j][k].ToString().ToUpper());
            }
            int total = Row + dt.Rows.Count;
            if (total >= kd.ctl.Tables.GetItem(TbID).Rows.Count)
                kd.AddTableRow(TbID, total - 1, 1, TXTextControl.TableAddPosition.After);
            kd.TableText(TbID, total, 2, "TOTAL");
            for (int k = firstSum; k <= nCols + 1; k++)
                kd.TableText(TbID, total, k, kd.GetSum(TbID, k, Row, total - 1).ToString());
        }
    }
}
