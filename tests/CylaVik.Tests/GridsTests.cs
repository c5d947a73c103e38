/*
 * Drives grid combo cells, grid text cells, bound combo boxes and check boxes on several register
 * forms through their real editing controls, then checks what the database holds or what the
 * screen shows. The tests share the RegistersDb fixture through the "Registers" collection, so its
 * seeded ids (CustID, CommID, SuppID) are the same in every test. The constructor switches to the
 * demo return and the en-GB culture before any form opens. Pick and TypeInCell act as a user
 * would: make the cell current, begin the edit, change the editing control, end the edit, then
 * pump messages. Each test first deletes the rows it will write, so reruns start from the same
 * state.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>Grid drop-downs, bound lists and check boxes as Mono shows them.</summary>
    [Collection("Registers")]
    public class GridsTests
    {
        /// <summary>
        /// The shared fixture; its seeded ids are what the saved rows are compared against.
        /// </summary>
        private readonly RegistersDb Db;
        public GridsTests(RegistersDb db)
        {
            Db = db;
            // These run in every test, because xUnit builds a new instance of the class for each
            // test.
            RegistersDb.UseDemoReturn();
            // Under en-GB, day-first dates such as 22-04-2009 and 10/04/2009 read as 22 April and
            // 10 April in the current culture.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-GB");
        }

        /// <summary>Picks the item shown as text in a grid's combo cell, through the grid's own editing control.</summary>
        static void Pick(Form f, string grid, int row, int col, string text)
        {
            DataGridView g = Ui.Get<DataGridView>(f, grid);
            // BeginEdit works on the current cell, so the cell is made current first; for a combo
            // column this creates the ComboBox that is cast below.
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            ComboBox cb = (ComboBox)g.EditingControl;
            // FindStringExact gives -1 when no item has that text, so a misspelt item leaves the
            // combo with nothing selected.
            cb.SelectedIndex = cb.FindStringExact(text);
            // EndEdit returns false when the grid will not commit the value, and the message then
            // names the text that failed.
            Assert.True(g.EndEdit(), text + " was not committed");
            // Pumping messages lets the grid and form finish handling the commit before the caller
            // reads cells or clicks.
            Application.DoEvents();
        }

        [Fact]
        public void CreditNote_ThePurchaserPickedInTheGridIsSavedByItsId()
        {
            // Clears client 1's rows so that Assert.Single below sees only this test's row.
            RegistersDb.Result("delete from tbllistcredit where nCodeNo=1");
            using (FrmListOfCerditNoteIssued fm = Ui.Open(new FrmListOfCerditNoteIssued()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdListOfCreditNote");
                int r = grd.Rows.Add();
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 2, "22-04-2009");
                Pick(fm, "GrdListOfCreditNote", r, 3, "Ram Traders");
                // Picking the purchaser makes the form fill column 5; column 3 keeps the id as its
                // Value and shows the name as its FormattedValue.
                Assert.Equal("09123456789", Convert.ToString(grd[5, r].Value));
                Assert.Equal("Ram Traders", Convert.ToString(grd[3, r].FormattedValue));
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 11, "200");
                Ui.EditCell(fm, "GrdListOfCreditNote", r, 12, "25");
                // The item text is the rate in brackets followed by the commodity name, found
                // through tblcommoditydetails and then tblcommoditymaster for the seeded detail
                // id.
                Pick(fm, "GrdListOfCreditNote", r, 6, "(12.5+1)" + new DbConnection().ExecuteResult("select cName from tblcommoditymaster where nRecID=(select cCommID from tblcommoditydetails where nRecID=?)", new object[] { Db.CommID }));
                Ui.Click(fm, "CmdSave");
            }
            DataTable dt = RegistersDb.Rows("select * from tbllistcredit where nCodeNo=1");
            Assert.Single(dt.Rows);
            // The saved row stores ids, not the display texts, for both the purchaser and the
            // commodity.
            Assert.Equal(Db.CustID, Convert.ToInt32(dt.Rows[0]["nPurID"]));
            Assert.Equal(Db.CommID, Convert.ToInt32(dt.Rows[0]["nCommID"]));
        }
    
        [Fact]
        public void CommodityDetail_ACommodityPickedAndThenChangedIsSavedByTheNewOnesId()
        {
            DbConnection Con = new DbConnection();
            // Leaves only the seeded detail row, so saved() sees nothing but what this test adds.
            Con.Execute("delete from tblcommoditydetails where nCodeNo=? and nRecID<>?", new object[] { 1, Db.CommID });
            Func<string, string> id = name => Con.ExecuteResult("select nRecID from tblcommoditymaster where cName=?", new object[] { name });
            // group_concat joins the ids of every row except the seeded one with commas, so a
            // match with a single id also proves that exactly one row was added.
            Func<string> saved = () => Con.ExecuteResult("select group_concat(cCommID) from tblcommoditydetails where nCodeNo=? and nRecID<>?", new object[] { 1, Db.CommID });
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                // Picking in the grid's new row turns it into a real row.
                int r = Ui.Get<DataGridView>(fm, "GrdDtlCommodity").NewRowIndex;
                Pick(fm, "GrdDtlCommodity", r, 2, "Sugar");
                // The cell now holds Sugar's id; Mono parses the next pick by the type of that value.
                Pick(fm, "GrdDtlCommodity", r, 2, "Furniture");
                TypeInCell(fm, "GrdDtlCommodity", r, 4, "5");
                Ui.Click(fm, "CmdSave");
            }
            Assert.Equal(id("Furniture"), saved());
            // A saved row, reopened, holds its id as read from the database.
            using (FrmCommodityDetail fm = Ui.Open(new FrmCommodityDetail()))
            {
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdDtlCommodity");
                // The reopened row is the one row that is not the new row and whose column 0 is
                // not the seeded id.
                int r = grd.Rows.Cast<DataGridViewRow>().Single(x => !x.IsNewRow && Convert.ToInt32(x.Cells[0].Value) != Db.CommID).Index;
                // Its drop-down opens on Furniture, not the first item, so one opened and left unpicked keeps it.
                grd.CurrentCell = grd[2, r];
                grd.BeginEdit(true);
                Assert.True(grd.EndEdit());
                Assert.Equal(id("Furniture"), Convert.ToString(grd[2, r].Value));
                // The new row's drop-down, opened after it and left unpicked, stays empty.
                int n = grd.NewRowIndex;
                grd.CurrentCell = grd[2, n];
                grd.BeginEdit(true);
                grd.EndEdit();
                // Convert.ToString gives "" for both null and DBNull, so either counts as empty.
                Assert.Equal("", Convert.ToString(grd[2, n].Value));
                // The saved row is picked again after the new row has been visited, and the save
                // must replace Furniture's id with Footwear's.
                Pick(fm, "GrdDtlCommodity", r, 2, "Footwear");
                Ui.Click(fm, "CmdSave");
            }
            Assert.Equal(id("Footwear"), saved());
        }

        /// <summary>Types text into a grid's text cell through the grid's own editing control.</summary>
        static void TypeInCell(Form f, string grid, int row, int col, string text)
        {
            DataGridView g = Ui.Get<DataGridView>(f, grid);
            g.CurrentCell = g[col, row];
            g.BeginEdit(true);
            // The text goes straight into the editing control; NotifyCurrentCellDirty then marks
            // the cell as changed, so EndEdit copies the control's text into the cell value.
            g.EditingControl.Text = text;
            g.NotifyCurrentCellDirty(true);
            // Unlike in Pick, the result of EndEdit is not checked here.
            g.EndEdit();
            Application.DoEvents();
        }

        [Fact]
        public void AnnexureC_ARowTypedInTheEmptyGridIsNumberedAndSaved()
        {
            // Clears client 1's rows so that group_concat below returns only this test's code.
            new DbConnection().Execute("delete from tblAnnxcDMGToConsum where nCodeNo=?", new object[] { 1 });
            // An earlier opening left on Source of Power; the form opens on Manufactured Goods.
            FrmAnnexC.cType = "SP";
            using (FrmAnnexC fm = Ui.Open(new FrmAnnexC()))
            {
                // Typing into row 0 of the empty grid is expected to number that row, which puts 1
                // in column 1.
                TypeInCell(fm, "GrdAnnxC", 0, 2, "6901");
                Assert.Equal("1", Convert.ToString(Ui.Get<DataGridView>(fm, "GrdAnnxC")[1, 0].Value));
                // The message boxes the save raises are answered, so the test does not block.
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdSave"));
            }
            // The row is saved under type DMG, the type the form opens on, and not under the SP
            // left in the static.
            Assert.Equal("6901", new DbConnection().ExecuteResult("select group_concat(cCommodityCode) from tblAnnxcDMGToConsum where nCodeNo=? and cType=?", new object[] { 1, "DMG" }));
        }
    
        [Fact]
        public void LocalPurchaseRegister_EditShowsTheCommoditySellerAndTaxIncludedSaved()
        {
            new DbConnection().Execute("delete from tblpurreg where nCodeNo=?", new object[] { 1 });
            using (FrmPurchaseFromRegUnRegDealer fm = Ui.Open(new FrmPurchaseFromRegUnRegDealer()))
            {
                // The first CmdNew starts an entry; the second CmdNew below saves it.
                Ui.Click(fm, "CmdNew");
                Ui.Get<ComboBox>(fm, "CmbNameCommodity").SelectedValue = Db.CommID;
                Ui.Get<ComboBox>(fm, "CmbNameofSeller").SelectedValue = Db.SuppID;
                Ui.Get<ComboBox>(fm, "CmbWhetherTax").Text = "YES";
                Ui.Type(fm, "TxtInvoiceNO", "E-1");
                Ui.Type(fm, "TxtInvoiceDate", "10/04/2009");
                Ui.Type(fm, "TxtTaxableAmt", "1135");
                Ui.Click(fm, "CmdNew");
                // CmdEdit loads the saved entry; the second CmdEdit below saves the change.
                Ui.Click(fm, "CmdEdit");
                Assert.Equal(Db.CommID, Ui.Get<ComboBox>(fm, "CmbNameCommodity").SelectedValue);
                Assert.Equal("Shyam Suppliers", Ui.Get<ComboBox>(fm, "CmbNameofSeller").Text);
                Assert.Equal("YES", Ui.Get<ComboBox>(fm, "CmbWhetherTax").Text);
                Ui.Type(fm, "TxtInvoiceNO", "E-2");
                Ui.Click(fm, "CmdEdit");
            }
            // Matching on client, commodity and seller, group_concat returns only E-2 if the edit
            // updated the one row instead of adding another.
            Assert.Equal("E-2", new DbConnection().ExecuteResult("select group_concat(cInvoiceNo) from tblpurreg where nCodeNo=? and nCommID=? and cSName=?", new object[] { 1, Db.CommID, Db.SuppID }));
        }

        [Fact]
        public void PeriodDetail_EditShowsThePeriodAndUpdateSavesIt()
        {
            using (FrmReturnPeriod fm = Ui.Open(new FrmReturnPeriod(1)))
            {
                // The first Edit shows the stored period; the second Edit, inside
                // AnswerMessageBoxes, saves the check-box changes.
                Ui.Click(fm, "CmdEdit");
                Assert.Equal("April", Ui.Get<ComboBox>(fm, "CmbPeriod").Text);
                Ui.Get<CheckBox>(fm, "ChkReseller").Checked = false;
                Ui.Get<CheckBox>(fm, "ChkCContractor").Checked = true;
                TestDb.AnswerMessageBoxes(() => Ui.Click(fm, "CmdEdit"));
            }
            // Ticking ChkCContractor must store nIsCivil as 1 for client 1, year 2009, period 1
            // and return 0.
            Assert.Equal("1", new DbConnection().ExecuteResult("select nIsCivil from tblreturnperiod where nCodeNo=? and nFinYear=? and nPeriod=? and nReturnID=?", new object[] { 1, "2009", 1, 0 }));
        }
    
        [Fact]
        public void AuditMis_ASavedAuditApplicableShowsTickedAfterSearch()
        {
            DbConnection Con = new DbConnection();
            Con.Execute("delete from tblauditmis where nCodeNo=?", new object[] { 1 });
            // A row with nIsAudit set to 1 is written straight into the table, with no form
            // involved.
            Con.Execute("insert into tblauditmis (nRecID,nCodeNo,nFinYear,nIsAudit,cFileDate,cFileNo) values (?,?,?,?,?,?)", new object[] { 901, 1, Program.cFinYear, 1, "", "" });
            using (FrmApplicableAuditMIS fm = Ui.Open(new FrmApplicableAuditMIS()))
            {
                // An empty search term lists every row before the grid is read.
                Ui.Get<TextBox>(fm, "TxtSearch").Text = "";
                Ui.Click(fm, "CmdSearch");
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdApplicableAudit");
                // Finds the single row whose column 11 reads 1.
                DataGridViewRow row = grd.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[11].Value) == "1");
                // A check-box cell's FormattedValue is a bool, so the stored 1 must show as
                // ticked.
                Assert.Equal(true, row.Cells[3].FormattedValue);
            }
        }
    
        [Fact]
        public void ClientInformation_BankDetailColumnsAreWideEnoughToType()
        {
            using (FrmClientInformation fm = Ui.Open(new FrmClientInformation()))
            {
                DataGridView clients = Ui.Get<DataGridView>(fm, "GrdClientMaster");
                // SetDefaultRecord takes a grid row index, so the index of the row whose column 0
                // is 1 is passed.
                fm.SetDefaultRecord(clients.Rows.Cast<DataGridViewRow>().Single(r => Convert.ToString(r.Cells[0].Value) == "1").Index);
                object task = Ui.Field<object>(fm, "taskBankDetail");
                // The click handler is private, so it is called by reflection with the task as
                // sender and click arguments built from the same task.
                TestDb.AnswerMessageBoxes(() => fm.GetType().GetMethod("taskBankDetail_Click", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(fm, new object[] { task, new Xceed.SmartUI.SmartItemClickEventArgs((Xceed.SmartUI.SmartItem)task) }));
                Application.DoEvents();
                DataGridView grd = Ui.Get<DataGridView>(fm, "GrdAddPlaceOfBus");
                // The group box title confirms that the bank-detail layout is showing before the
                // widths are checked.
                Assert.Equal("Bank Details", Ui.Get<Control>(fm, "GrpAddBus").Text);
                // Columns 2 to 4 each need a width of at least 100; the failure message gives the
                // column's header and width.
                for (int c = 2; c <= 4; c++)
                    Assert.True(grd.Columns[c].Width >= 100, grd.Columns[c].HeaderText + " " + grd.Columns[c].Width);
            }
        }

        [Fact]
        public void SelectClient_TheLetterButtonsAreHighEnoughForMonoToDrawTheirLetters()
        {
            using (FrmSelectClient fm = Ui.Open(new FrmSelectClient()))
            {
                Button a = Ui.Get<Button>(fm, "Alpha2");
                Assert.Equal("A", a.Text);
                // Mono draws a button's text inside its client area less 4 pixels a side, or not at all.
                Assert.True(a.ClientSize.Height - 8 >= TextRenderer.MeasureText(a.Text, a.Font).Height, a.ClientSize.Height.ToString());
            }
        }
    }
}
