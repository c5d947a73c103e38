using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>
    /// The registers' test database (CYLAVIK_TEST_DB, default UPVAT_TEST), made once by the
    /// program's own clsDataBase.CreatDB, with the demo client (code 1, April 2009, return 0)
    /// active and one VAT commodity (12.5% + 1%) and one customer and supplier for it.
    /// </summary>
    public class RegistersDb
    {
        public static readonly string Name = Environment.GetEnvironmentVariable("CYLAVIK_TEST_DB") ?? "UPVAT_TEST";
        public int CommID, CustID, SuppID;

        public RegistersDb()
        {
            TestDb.Init();
            UseDemoReturn();
            DbConnection Con = new DbConnection();
            foreach (string t in new[] { "tblsalestatedetails", "tblinterstatedetails", "tblpurreg", "tblintpur", "tblcustomer", "tblcommoditydetails", "tblEntryTaxDetail", "tblRPEntryTax", "tblsuretymaster", "TblStateComExported" })
                Con.Execute("delete from " + t + " where nCodeNo=1");
            CommID = 901;
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (901,1,'2009',1,0,(select min(nRecID) from tblcommoditymaster where nRecID>0),12.5,'Sale','VAT','','','',1)");
            CustID = 901; SuppID = 902;
            Con.Execute("insert into tblcustomer (nRecID,nCodeNo,cType,cName,cTIN,cStatus,cState) values (901,1,'CUST','Ram Traders','09123456789','Individual','UTTAR PRADESH'),(902,1,'SUPP','Shyam Suppliers','09987654321','Individual','UTTAR PRADESH')");
        }

        public static void UseDemoReturn()
        {
            Program.nCodeNo = 1; Program.cFinYear = "2009"; Program.nPeriod = 1; Program.nReturnID = 0; Program.nOfficeID = 0;
        }

        public static string Result(string sql) { return new DbConnection().ExecuteResult(sql); }
        public static DataTable Rows(string sql) { return new DbConnection().Execute(sql, "T"); }
    }

    [CollectionDefinition("Registers")]
    public class RegistersCollection : ICollectionFixture<RegistersDb> { }

    /// <summary>Drives forms the way a user would.</summary>
    public static class Ui
    {
        public static T Open<T>(T f) where T : Form
        {
            f.Show();
            Application.DoEvents();
            return f;
        }

        public static Control Find(Control root, string name)
        {
            return root.Controls.Find(name, true).Single();
        }

        public static T Get<T>(Form f, string name) where T : Control
        {
            return (T)Find(f, name);
        }

        public static void Click(Form f, string name)
        {
            Get<Button>(f, name).PerformClick();
            Application.DoEvents();
        }

        /// <summary>Sets a box's text and leaves it, as tabbing out of it does.</summary>
        public static void Type(Form f, string name, string text)
        {
            Control c = Find(f, name);
            c.Text = text;
            typeof(Control).GetMethod("OnLeave", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { EventArgs.Empty });
        }
    }

    [Collection("Registers")]
    public class RegistersTests
    {
        private readonly RegistersDb Db;
        public RegistersTests(RegistersDb db) { Db = db; RegistersDb.UseDemoReturn(); }

        [Fact]
        public void LocalSaleRegister_InvoiceSavedEditedAndDeleted()
        {
            RegistersDb.Result("delete from tblsalestatedetails where nCodeNo=1");
            using (FrmDetailOfSaleWithinState fm = Ui.Open(new FrmDetailOfSaleWithinState()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameofCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNamePurchaser").SelectedValue = Db.CustID;
                Ui.Type(fm, "TxtInvoiceNo", "S-1");
                Ui.Type(fm, "TxtInvoiceDate", "15/04/2009");
                Ui.Type(fm, "TxtGrossAmt", "1000");
                Assert.Equal("125", Ui.Get<Control>(fm, "TxtTaxAmount").Text);
                Ui.Click(fm, "CmdNew");
                DataTable dt = RegistersDb.Rows("select * from tblsalestatedetails where nCodeNo=1");
                Assert.Single(dt.Rows);
                Assert.Equal("S-1", dt.Rows[0]["cInvoiceNo"]);
                Assert.Equal(1000.0, Convert.ToDouble(dt.Rows[0]["nTaxableAmt"]));
                Assert.Equal(Db.CustID, Convert.ToInt32(dt.Rows[0]["nCustomerID"]));

                // The register shows the invoice and the total row; edit the invoice.
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdPurFromDealer");
                Assert.Equal(2, grd.Rows.Count);
                Ui.Click(fm, "CmdEdit");
                Ui.Type(fm, "TxtGrossAmt", "2000");
                Ui.Click(fm, "CmdEdit");
                Assert.Equal("2000", RegistersDb.Result("select nTaxableAmt from tblsalestatedetails where nCodeNo=1"));

                Ui.Click(fm, "CmdEdit");
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdDelete"), DialogResult.Yes);
                Assert.Equal("0", RegistersDb.Result("select count(*) from tblsalestatedetails where nCodeNo=1"));
            }
        }
    }
}
