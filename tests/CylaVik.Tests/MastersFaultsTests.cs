/*
 * Drives the client information, check list, commodity detail, commodity search and surety forms,
 * plus two register forms, against the test database, the way a user would, through the Ui
 * helpers. Each test clears the rows it will look at and sets the Program statics that choose the
 * client, year, period and return. It then acts on a real form and checks either the form's
 * controls or the rows left in the tables. MastersFaultsTests uses its own DbConnection per test,
 * while BlankAmountTests shares the RegistersDb fixture of the Registers collection. Message boxes
 * raised during an action are answered by TestDb.AnswerMessageBoxes, which returns their texts for
 * the asserts.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using TXTextControl;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>Faults seen in the masters: client information, check list, commodities, surety.</summary>
    public class MastersFaultsTests
    {
        /// <summary>
        /// A fresh connection per test instance; xUnit builds a new instance of the class for every
        /// test, so this and the statics set beside it are set up again each time.
        /// </summary>
        private readonly DbConnection Con;

        /// <summary>
        /// Runs before every test. TestDb.Init prepares the database, then the Program statics go
        /// back to client 1, year 2009, period 1, return 0, office 0. Tests here change them
        /// (period 2, year 2010, client 78), and statics outlive a test instance.
        /// </summary>
        public MastersFaultsTests()
        {
            TestDb.Init();
            Con = new DbConnection();
            Program.nCodeNo = 1; Program.cFinYear = "2009"; Program.nPeriod = 1; Program.nReturnID = 0; Program.nOfficeID = 0;
        }

        [Fact]
        public void Client_information_shows_each_office_and_location_list_beside_its_label()
        {
            using (FrmClientInformation fm = Ui.Open(new FrmClientInformation()))
            {
                // The panel holding the Applied Office list is the grid that the labels are looked
                // up in.
                TableLayoutPanel p = (TableLayoutPanel)Ui.Find(fm, "ddlAppOfc").Parent;
                // Both lists sit in row 5 of the same TableLayoutPanel. The cell one column to the
                // left of each list must hold that list's own label text.
                Assert.Equal("Applied Office*", p.GetControlFromPosition(p.GetColumn(Ui.Find(fm, "ddlAppOfc")) - 1, 5).Text);
                Assert.Equal("Location *", p.GetControlFromPosition(p.GetColumn(Ui.Find(fm, "ddlLocation")) - 1, 5).Text);
            }
        }

        [Fact]
        public void Registration_challan_holds_the_fees_of_its_own_client()
        {
            // Client 77 is stored beside client 1 with other fees, so a challan that read another
            // client's row would show a different amount.
            Con.Execute("delete from tblregistration where nCodeNo in (1,77)");
            Con.Execute("insert into tblregistration (nCodeNo,nCHRegFee,nCHLateFee,cCHBankName,cCHBranch) values (?,?,?,?,?),(?,?,?,?,?)",
                new object[] { 1, 500, 100, "State Bank", "Lucknow", 77, 200, 100, "PNB", "Kanpur" });
            // FormI opens a report window; ShownReport returns table 108 of it as row,column:text
            // strings and closes the window.
            string[] Cells = Ui.ShownReport(() => new ClsFormIA().FormI("", 0), 108);
            // 600 matches client 1's registration fee 500 plus late fee 100; client 77's two fees
            // would add up to 300.
            Assert.Contains("3,17:600", Cells);
        }

        [Fact]
        public void Check_list_Ok_saves_the_ticked_rows_under_their_row_ids()
        {
            Con.Execute("delete from tblCheckList where nCodeNo=?", new object[] { 1 });
            using (FrmCheckList fm = Ui.Open(new FrmCheckList()))
            {
                // Ticks row 3, column 2 of the grid. On Ok it is stored as cRowID 3 with
                // cCheckValue 1, giving the expected "3:1".
                Ui.EditCell(fm, "GrdCheckList", 3, 2, true);
                Ui.Click(fm, "CmdOk");
            }
            Assert.Equal("3:1", Con.ExecuteResult("select group_concat(concat(cRowID,':',cCheckValue)) from tblCheckList where nCodeNo=?", new object[] { 1 }));
        }

        [Fact]
        public void Check_list_shows_only_the_ticks_of_the_current_period()
        {
            Con.Execute("delete from tblCheckList where nCodeNo=?", new object[] { 1 });
            using (FrmCheckList fm = Ui.Open(new FrmCheckList()))
            {
                Ui.EditCell(fm, "GrdCheckList", 3, 2, true);
                Ui.Click(fm, "CmdOk");
            }
            // Same client, year and return but the next period: the tick saved under period 1 must
            // not show in the reopened grid.
            Program.nPeriod = 2;
            using (FrmCheckList fm = Ui.Open(new FrmCheckList()))
                Assert.False(Convert.ToBoolean(Ui.Get<DataGridView>(fm, "GrdCheckList")[2, 3].Value));
        }

        [Fact]
        public void Commodity_detail_offers_the_commodities_of_each_year()
        {
            // The form is opened once per financial year. cFinYear is left at 2010 afterwards and
            // is put back by the next test's constructor.
            foreach (string Year in new[] { "2009", "2010" })
            {
                Program.cFinYear = Year;
                using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
                {
                    // Column 2 of the grid is a combo column whose DataSource is a DataTable with
                    // a Name column, the commodities offered for the year.
                    DataTable Offered = (DataTable)((DataGridViewComboBoxColumn)Ui.Get<DataGridView>(fm, "GrdDtlCommodity").Columns[2]).DataSource;
                    Assert.Contains("Cement", Offered.Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
                }
            }
        }

        [Fact]
        public void Commodity_search_picks_a_commodity_the_user_added()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            Con.Execute("delete from tblcommoditymaster where cName=?", new object[] { "Jaggery Powder" });
            // Below zero, as Commodity Master gives it.
            Con.Execute("insert into tblcommoditymaster (nRecID,cName,cCode) select least(ifnull(min(nRecID),0),0)-1,?,? from tblcommoditymaster", new object[] { "Jaggery Powder", "17011" });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                DataGridView g = Ui.Get<DataGridView>(fm, "GrdDtlCommodity");
                // The search form writes its pick into the grid's current cell, so row 0, column 3
                // is made current before it opens.
                g.CurrentCell = g[3, 0];
                // vTypeC is a static the search form reads, so it is set before the form is built.
                FrmCommoditySearch.vTypeC = "OLDCOMM";
                using (FrmCommoditySearch fs = Ui.Open(new FrmCommoditySearch(g)))
                {
                    Ui.Get<KDKText>(fs, "txtCommSearch").Text = "Jaggery";
                    // Lets the handlers queued by the Text change run before Cmdselect is clicked.
                    Application.DoEvents();
                    Ui.Click(fs, "Cmdselect");
                }
                Ui.Click(fm, "CmdSave");
            }
            // The saved detail row's cCommID must equal the added master row's nRecID, which is
            // negative here.
            Assert.Equal(Con.ExecuteResult("select nRecID from tblcommoditymaster where cName=?", new object[] { "Jaggery Powder" }),
                Con.ExecuteResult("select cCommID from tblcommoditydetails where nCodeNo=?", new object[] { 1 }));
        }

        [Fact]
        public void Commodity_rate_comes_back_on_reopening_and_stays_after_another_edit()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                // Typing into the grid's new row adds a row, as here.
                Ui.Get<DataGridView>(fm, "GrdDtlCommodity").Rows.Add();
                // Column 2 gets commodity value 1 and column 4 the rate. Message boxes the rate
                // may raise are answered so the edit can end.
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 2, 1);
                TestDb.AnswerMessageBoxes(() => Ui.EditCell(fm, "GrdDtlCommodity", 0, 4, "12.5"));
                Ui.Click(fm, "CmdSave");
            }
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                // The rate saved by the first form must be back in column 4 of row 0. An edit of
                // column 6 and a second save must leave cRate at 12.5.
                Assert.Equal("12.5", Ui.Get<DataGridView>(fm, "GrdDtlCommodity")[4, 0].Value + "");
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 6, "Sale");
                Ui.Click(fm, "CmdSave");
            }
            Assert.Equal("12.5", Con.ExecuteResult("select cRate from tblcommoditydetails where nCodeNo=?", new object[] { 1 }));
        }

        [Fact]
        public void A_4_or_12_5_percent_rate_without_additional_rate_asks_nothing()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                // Typing into the grid's new row adds a row, as here.
                Ui.Get<DataGridView>(fm, "GrdDtlCommodity").Rows.Add();
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 2, 1);
                // AnswerMessageBoxes returns the texts of the boxes shown. An empty list means
                // neither the 4 nor the 12.5 rate asked anything.
                Assert.Empty(TestDb.AnswerMessageBoxes(() => Ui.EditCell(fm, "GrdDtlCommodity", 0, 4, "4")));
                Assert.Empty(TestDb.AnswerMessageBoxes(() => Ui.EditCell(fm, "GrdDtlCommodity", 0, 4, "12.5")));
            }
        }

        [Fact]
        public void An_additional_rate_is_kept_to_two_decimals_and_checked_against_the_rate()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                DataGridView g = Ui.Get<DataGridView>(fm, "GrdDtlCommodity");
                g.Rows.Add();
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 2, 1);
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 4, "5");
                // With a rate of 5, an additional rate of 1 raises exactly one question. Answering
                // No must leave the additional rate cell empty.
                Assert.Single(TestDb.AnswerMessageBoxes(() => Ui.EditCell(fm, "GrdDtlCommodity", 0, 5, "1"), DialogResult.No));
                Assert.Equal("", g[5, 0].Value + "");
                // An additional rate of 0 is accepted and shown with two decimals as 0.00.
                Ui.EditCell(fm, "GrdDtlCommodity", 0, 5, "0");
                Assert.Equal("0.00", g[5, 0].Value + "");
            }
        }

        [Fact]
        public void A_saved_commodity_row_left_with_its_own_rates_is_no_duplicate()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            // A saved row, id 41000, rate 12.5 and additional rate 1. Typing its own additional
            // rate again must raise nothing and keep the rate at 12.5.
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (?,1,'2009',1,0,1,12.5,'Sale','VAT','','','',1)", new object[] { 41000 });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                Assert.Empty(TestDb.AnswerMessageBoxes(() => Ui.EditCell(fm, "GrdDtlCommodity", 0, 5, "1")));
                Assert.Equal(12.5, ClsCommon.val(Ui.Get<DataGridView>(fm, "GrdDtlCommodity")[4, 0].Value + ""));
            }
        }

        [Fact]
        public void A_commodity_row_with_an_id_above_32767_can_be_deleted()
        {
            Con.Execute("delete from tblcommoditydetails where nCodeNo=?", new object[] { 1 });
            // Id 40000 is above 32767, the largest value a 16-bit signed integer holds.
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (?,1,'2009',1,0,1,5,'Sale','VAT','','','',0)", new object[] { 40000 });
            // The form's non-public CellClick handler is invoked directly with column 11 of row 0,
            // with any question it raises answered, and the row must be gone from the table
            // afterwards.
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
                TestDb.AnswerMessageBoxes(() => fm.GetType().GetMethod("GrdDtlCommodity_CellClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(fm, new object[] { Ui.Get<DataGridView>(fm, "GrdDtlCommodity"), new DataGridViewCellEventArgs(11, 0) }));
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblcommoditydetails where nRecID=?", new object[] { 40000 }));
        }

        [Fact]
        public void Import_from_last_period_copies_nothing_into_a_return_a_revised_one_has_locked()
        {
            // Client 78 keeps this test's return periods apart from client 1's.
            Program.nCodeNo = 78;
            Con.Execute("delete from tblreturnperiod where nCodeNo=78");
            Con.Execute("delete from tblcommoditydetails where nCodeNo=78");
            // Three return periods: 2008 period 12 as return 0, and 2009 period 1 as both return 0
            // and return 1. The one commodity row to import belongs to 2008 period 12.
            foreach (object[] p in new[] { new object[] { 0, 12, "2008" }, new object[] { 0, 1, "2009" }, new object[] { 1, 1, "2009" } })
                Con.Execute("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType) values (78,?,0,?,?,0)", p);
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (?,78,'2008',12,0,1,5,'Sale','VAT','','','',0)", new object[] { 40078 });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
                Assert.Contains("not Editable", string.Join("|", TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdImport"))));
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblcommoditydetails where nCodeNo=78 and nFinYear='2009'"));
            // With return 1 removed, the same Import copies the one 2008 row into 2009.
            // Program.nCodeNo stays 78 until the next constructor.
            Con.Execute("delete from tblreturnperiod where nCodeNo=78 and nReturnID=1");
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
                Ui.Click(fm, "CmdImport");
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblcommoditydetails where nCodeNo=78 and nFinYear='2009'"));
        }

        [Fact]
        public void Surety_amount_in_words_is_stored_and_printed_on_Form_XIII()
        {
            using (FrmUndertakingSuretyForm fm = Ui.Open(new FrmUndertakingSuretyForm()))
            {
                Ui.Type(fm, "TxtName", "Mohan Lal");
                Ui.Type(fm, "TxtSAmount", "50000");
                Ui.Type(fm, "TxtESAmount", "Fifty Thousand Only");
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdSave"));
            }
            // nESAmount holds the words as typed, not the figure 50000.
            Assert.Equal("Fifty Thousand Only", Con.ExecuteResult("select nESAmount from tblSuretyMaster where nCodeNo=?", new object[] { 1 }));
            // Open windows are listed before printing, so the one window FormXIII adds can be
            // picked out; Single fails if none or several appear.
            Form[] Before = Application.OpenForms.Cast<Form>().ToArray();
            Assert.Equal("", new ClsFormXIII().FormXIII());
            using (Form Shown = Application.OpenForms.Cast<Form>().Single(f => !Before.Contains(f)))
                Assert.True(Shown.Controls.OfType<TextControl>().Single().Find(" FIFTY THOUSAND ONLY ", 0, FindOptions.NoMessageBox) >= 0);
        }
    }

    /// <summary>An emptied amount box reads 0, so the registers' checks stop the save.</summary>
    [Collection("Registers")]
    public class BlankAmountTests
    {
        private readonly RegistersDb Db;

        /// <summary>
        /// The RegistersDb fixture is shared by every class of the Registers collection.
        /// UseDemoReturn puts back the statics an earlier test may have changed.
        /// </summary>
        public BlankAmountTests(RegistersDb db)
        {
            Db = db;
            RegistersDb.UseDemoReturn();
        }

        [Fact]
        public void Interstate_sale_with_an_emptied_gross_amount_is_not_saved()
        {
            RegistersDb.Result("delete from tblinterstatedetails where nCodeNo=1");
            using (FrmDetailOfInterstateSale fm = Ui.Open(new FrmDetailOfInterstateSale()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameOfCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNamePurchaser").SelectedValue = Db.CustID;
                Ui.Get<ComboBox>(fm, "CmbTypeGood").Text = "VAT";
                Ui.Get<ComboBox>(fm, "CmbTypeofSale").Text = "Sales Against C Form";
                Ui.Type(fm, "TxtTaxInvoiceNO", "I-9");
                Ui.Type(fm, "TxtInvoiceDate", "20/04/2009");
                Ui.Type(fm, "TxtGrossAmt", "1000");
                // The box is filled and then emptied, each followed by a leave, so the form's
                // handlers see the empty text last.
                Ui.Type(fm, "TxtGrossAmt", "");
                // CmdNew is the save of a filled entry; the emptied gross amount must stop it with
                // this message.
                Assert.Contains(TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdNew")), m => m.Contains("Please Type Gross Amount"));
            }
            // Nothing may reach the table after the refused save.
            Assert.Equal("0", RegistersDb.Result("select count(*) from tblinterstatedetails where nCodeNo=1"));
        }

        [Fact]
        public void Local_purchase_with_an_emptied_taxable_amount_is_not_saved()
        {
            RegistersDb.Result("delete from tblpurreg where nCodeNo=1");
            using (FrmPurchaseFromRegUnRegDealer fm = Ui.Open(new FrmPurchaseFromRegUnRegDealer()))
            {
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNameofSeller").SelectedValue = Db.SuppID;
                Ui.Type(fm, "TxtInvoiceNO", "P-9");
                Ui.Type(fm, "TxtInvoiceDate", "10/04/2009");
                Ui.Type(fm, "TxtTaxableAmt", "1000");
                Ui.Type(fm, "TxtTaxableAmt", "");
                // The emptied taxable amount must stop the save with this message, as the gross
                // amount does in the interstate sale.
                Assert.Contains(TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdNew")), m => m.Contains("Taxable Amount Cannot be blank"));
            }
            Assert.Equal("0", RegistersDb.Result("select count(*) from tblpurreg where nCodeNo=1"));
        }
    }
}
