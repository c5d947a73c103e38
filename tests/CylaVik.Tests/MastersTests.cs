/*
 * Runs the Master menu forms end to end against the test database. Each test shows a real form,
 * pumps messages, fills controls it reaches by field name, presses buttons, and then reads the
 * rows written, through DbConnection. The private helpers share the mechanics: C reads any
 * instance field up the class chain by reflection, Click presses a button and pumps messages, and
 * Boxes runs an action while TestDb answers the message boxes and returns their texts. Typed and
 * ListClick call private form handlers directly. Tests set Program statics such as nCodeNo,
 * cFinYear, nPeriod and nReturnID before opening forms, and they delete their own rows first so
 * that reruns start clean.
 */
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
    /// The Master menu's jobs as the program joins them: client information, return periods and
    /// their selection, customers/suppliers, consultants, contractors, remarks and letter heads;
    /// then the rules they rest on.
    /// </summary>
    public class MastersTests
    {
        private readonly DbConnection Con;

        public MastersTests()
        {
            // Runs for each test, since xUnit creates one instance per test, and before the
            // connection is made.
            TestDb.Init();
            Con = new DbConnection();
        }

        /// <summary>
        /// Walks from the runtime type up through each base type, because private fields declared
        /// on a base class are not found through the derived type. The first type that declares
        /// Name wins. If no type has the field, an ArgumentException carrying the name is thrown; a
        /// field of the wrong type fails at the cast.
        /// </summary>
        private static T C<T>(object f, string Name)
        {
            for (Type t = f.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo fi = t.GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (fi != null)
                    return (T)fi.GetValue(f);
            }
            throw new ArgumentException(Name);
        }

        private static void Click(Form f, string Button)
        {
            // Pumping messages after the click lets work the handler queued run before the test
            // reads any state.
            C<Button>(f, Button).PerformClick();
            Application.DoEvents();
        }

        private static List<string> Boxes(Action a, DialogResult Answer = DialogResult.OK)
        {
            // The action and the messages it leaves behind both run inside the answering scope, so
            // boxes raised by deferred work are answered too. Answer defaults to OK; tests that
            // confirm a Yes/No question pass Yes.
            return TestDb.AnswerMessageBoxes(() => { a(); Application.DoEvents(); }, Answer);
        }

        /// <summary>What typing in a detail field does (KeyPress -> txt_TextChange): Save is offered.</summary>
        private static void Typed(Form fm)
        {
            // Setting Text from code raises no KeyPress, so the private handler is called by
            // reflection with the form as sender and an arbitrary key.
            fm.GetType().GetMethod("txt_TextChange", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fm, new object[] { fm, new KeyPressEventArgs('a') });
        }

        /// <summary>A click on a row of a master form's list, which shows that record.</summary>
        private static void ListClick(Form f, int Row)
        {
            // Passes the form's GrdList as sender and a click on column 1 of the given row.
            f.GetType().GetMethod("GrdList_CellClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(f, new object[] { C<DataGridView>(f, "GrdList"), new DataGridViewCellEventArgs(1, Row) });
        }

        /// <summary>
        /// Compares values as strings built by concatenation, so null reads as "" and the int 5
        /// matches "5". The scan includes the new row, and the result is -1 when no row matches.
        /// </summary>
        private static int Row(DataGridView g, int Col, string Value)
        {
            for (int i = 0; i < g.Rows.Count; i++)
                if (g[Col, i].Value + "" == Value)
                    return i;
            return -1;
        }

        /// <summary>A new client form in entry mode with the required fields filled.</summary>
        private static FrmClientInformation NewClient(string Code, string Name)
        {
            // The form is shown and pumped before CmdNew so that its loading has finished. This
            // first CmdNew enters entry mode; the caller's second CmdNew saves. Status and office
            // index 1 and location index 0 are the valid defaults that the validation theories
            // override.
            FrmClientInformation fm = new FrmClientInformation();
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            C<KDKText>(fm, "TxtCCode").Text = Code;
            C<KDKText>(fm, "TxtNameOfClient").Text = Name;
            C<ComboBox>(fm, "CmbStatus").SelectedIndex = 1;
            C<ComboBox>(fm, "ddlAppOfc").SelectedIndex = 1;
            C<ComboBox>(fm, "ddlLocation").SelectedIndex = 0;
            return fm;
        }

        private int ClientCodeOf(string Code)
        {
            // Converts the display code typed in the form to the internal nCodeNo, which column 0
            // of the client grid and the detail tables use.
            return Convert.ToInt32(Con.ExecuteResult("select nCodeNo from tblclientmaster where nDisplayCodeNo=?", new object[] { Code }));
        }

        [Fact]
        public void Client_is_created_with_two_addresses_saved_edited_and_reopened()
        {
            // Clears any earlier M101, so the count of 1 at the end shows that a single row was
            // saved.
            Con.Execute("delete from tblclientmaster where nDisplayCodeNo='M101'");
            FrmClientInformation fm = NewClient("M101", "Shree Ram Traders");
            C<KDKText>(fm, "TxtBuildName").Text = "Shiv Bhawan";
            C<KDKText>(fm, "TxtCity").Text = "Lucknow";
            C<KDKText>(fm, "TxtPin").Text = "226001";
            C<KDKText>(fm, "TxtAsBuildName").Text = "Head Office";
            C<KDKText>(fm, "TxtAsCity").Text = "Kanpur";
            // The second CmdNew saves; an empty list means no message box, and so no validation
            // refusal.
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            fm.Close();

            DataTable dt = Con.Execute("select * from tblclientmaster where nDisplayCodeNo='M101'", "C");
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal("Shree Ram Traders", dt.Rows[0]["cClientName"]);
            Assert.Equal("Shiv Bhawan", dt.Rows[0]["cBldName"]);
            Assert.Equal("Lucknow", dt.Rows[0]["cCity"]);
            // The columns ending in R hold the TxtAs fields, the registered-office address.
            Assert.Equal("Head Office", dt.Rows[0]["cBldNameR"]);
            Assert.Equal("Kanpur", dt.Rows[0]["cCityR"]);

            // Reopened as the menu does: the client's row is chosen, Edit, change, Update.
            fm = new FrmClientInformation();
            fm.Show();
            Application.DoEvents();
            // Column 0 holds nCodeNo, so the row is found by the internal code and not by M101.
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, ClientCodeOf("M101").ToString()));
            Assert.Equal("Shree Ram Traders", C<KDKText>(fm, "TxtNameOfClient").Text);
            Assert.Equal("Kanpur", C<KDKText>(fm, "TxtAsCity").Text);
            Click(fm, "CmdEdit");
            C<KDKText>(fm, "TxtCity").Text = "Varanasi";
            // The second Edit click saves the change.
            Assert.Empty(Boxes(() => Click(fm, "CmdEdit")));
            fm.Close();
            Assert.Equal("Varanasi", Con.ExecuteResult("select cCity from tblclientmaster where nDisplayCodeNo='M101'"));
            // A count of 1 proves the update changed the existing row rather than adding another.
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblclientmaster where nDisplayCodeNo='M101'"));
        }

        [Fact]
        public void Client_detail_tasks_save_places_business_registration_and_changes()
        {
            Program.cFinYear = "2009";
            Con.Execute("delete from tblclientmaster where nDisplayCodeNo='M102'");
            FrmClientInformation fm = NewClient("M102", "Ganga Steels");
            // Saves the bare client first, so that it has an nCodeNo for the detail tables to use.
            Boxes(() => Click(fm, "CmdNew"));
            int Code = ClientCodeOf("M102");
            // The client is selected so that each detail task below works on it.
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, Code.ToString()));

            // Each task click switches the form to that detail panel, and the same CmdNew button
            // then saves it.
            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskAdditional").PerformClick();
            DataGridView g = C<DataGridView>(fm, "GrdAddPlaceOfBus");
            int r = g.Rows.Add();
            // Column 2 takes the first place type by nID from tbllistfill, so the test does not
            // depend on a fixed text.
            g[2, r].Value = Con.ExecuteResult("select cName from tbllistfill where cType='addplace' order by nID limit 1");
            g[3, r].Value = "12, Station Road";
            g[6, r].Value = "Agra";
            // Without this, setting cell values from code would leave the form with no change to
            // save.
            Typed(fm);
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            Assert.Equal("Agra", Con.ExecuteResult("select cCity from tbladdbusplace where nCodeNo=?", new object[] { Code }));

            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskBusinessDetail").PerformClick();
            C<CheckBox>(fm, "ChkRetail").Checked = true;
            C<KDKText>(fm, "TxtBABrief").Text = "Steel trading";
            Typed(fm);
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            Assert.Equal("1", Con.ExecuteResult("select nIsRetail from tbladdbusdetails where nCodeNo=?", new object[] { Code }));

            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskRegistration").PerformClick();
            C<KDKText>(fm, "TxtName").Text = "Ravi Kumar";
            C<KDKText>(fm, "txtChaNo").Text = "CH42";
            C<KDKText>(fm, "txtRegFee").Text = "500";
            Typed(fm);
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            Assert.Equal("CH42|500", Con.ExecuteResult("select concat(cCHNo,'|',nCHRegFee) from tblregistration where nCodeNo=?", new object[] { Code }));

            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskChangeBusiness").PerformClick();
            C<KDKText>(fm, "TxtDate").Text = "01/05/2009";
            C<CheckBox>(fm, "ChkB").Checked = true;
            Typed(fm);
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            // The date is stored as text, exactly as typed.
            Assert.Equal("01/05/2009|1", Con.ExecuteResult("select concat(cDateEvent,'|',nEventB) from tblbusinesschange where nCodeNo=?", new object[] { Code }));
            fm.Close();
        }

        [Fact]
        public void Registration_of_a_client_without_one_keeps_nothing_of_the_client_shown_before()
        {
            Con.Execute("delete from tblclientmaster where nDisplayCodeNo='M105'");
            FrmClientInformation fm = NewClient("M105", "Kaveri Mills");
            Boxes(() => Click(fm, "CmdNew"));
            int Code = ClientCodeOf("M105");
            // Clears the registrations of client 1 and of the new client, so that neither starts
            // with old data.
            Con.Execute("delete from tblregistration where nCodeNo in (1,?)", new object[] { Code });
            string Status = Con.ExecuteResult("select cName from tbllistfill where cType='Status' order by nID desc limit 1");
            // Client 1 gets a registration with another type, a status and fees of 500 and 100.
            Con.Execute("insert into tblregistration (nCodeNo,nRegType,cOtherType,cIStatus,nCHRegFee,nCHLateFee) values (1,2,'Trust',?,500,100)", new object[] { Status });
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, "1"));
            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskRegistration").PerformClick();
            // The total fee shown is the sum of the two fees: 500 + 100 = 600.
            Assert.Equal(new[] { "Trust", Status, "600" }, new[] { C<KDKText>(fm, "TxtOther").Text, C<ComboBox>(fm, "CmbRegStatus").Text, C<KDKText>(fm, "TxttotalFee").Text });

            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskClientInfo").PerformClick();
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, Code.ToString()));
            // Returning to client info, choosing the new client and reopening registration must
            // empty every field it filled for client 1.
            C<Xceed.SmartUI.Controls.ExplorerTaskPane.Task>(fm, "taskRegistration").PerformClick();
            string[] Shown = { C<KDKText>(fm, "TxtOther").Text, C<ComboBox>(fm, "CmbRegStatus").Text, C<KDKText>(fm, "TxttotalFee").Text };
            fm.Close();
            // Client 1's row is removed before the assertion, so a failure leaves nothing behind.
            Con.Execute("delete from tblregistration where nCodeNo=1");
            Assert.Equal(new[] { "", "", "" }, Shown);
        }

        [Fact]
        public void Owner_is_saved_and_offered_in_the_applicants_combo()
        {
            Con.Execute("delete from tblownerdetails where nCodeNo=1");
            ComboBox Applicants = new ComboBox();
            // The owner form gets client 1 and a combo box to refill after saving.
            FrmOwnersDetail fm = new FrmOwnersDetail(1, Applicants);
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            C<KDKText>(fm, "TxtOwnerName").Text = "Suresh Gupta";
            // KDKText has a TextValue alongside Text, and both are set to the same string here and
            // below.
            C<KDKText>(fm, "TxtOwnerName").TextValue = "Suresh Gupta";
            C<ComboBox>(fm, "CmbStatus").SelectedIndex = 0;
            C<KDKText>(fm, "TxtPanNo").Text = "ABCDE1234F";
            C<KDKText>(fm, "TxtPanNo").TextValue = "ABCDE1234F";
            C<KDKText>(fm, "TxtODCity").Text = "Lucknow";
            C<KDKText>(fm, "TxtODCity").TextValue = "Lucknow";
            Assert.Empty(Boxes(() => Click(fm, "CmdNew")));
            fm.Close();
            Assert.Equal("Lucknow", Con.ExecuteResult("select cCity from tblownerdetails where nCodeNo=1 and cName='Suresh Gupta'"));
            // The given combo's DataSource must be a DataTable whose Name column includes the
            // saved owner.
            Assert.Contains("Suresh Gupta", ((DataTable)Applicants.DataSource).Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
        }

        [Fact]
        public void Periods_are_made_generated_and_one_is_selected()
        {
            Con.Execute("delete from tblclientmaster where nDisplayCodeNo='M103'");
            FrmClientInformation fc = NewClient("M103", "Yamuna Oils");
            Boxes(() => Click(fc, "CmdNew"));
            fc.Close();
            // Cast to short so it matches Program.nCodeNo in the later Assert.Equal and fits the
            // form's constructor.
            short Code = (short)ClientCodeOf("M103");
            Con.Execute("delete from tblreturnperiod where nCodeNo=?", new object[] { Code });
            Program.nCodeNo = Code;
            Program.cFinYear = "2009";

            FrmReturnPeriod fm = new FrmReturnPeriod(Code);
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            // Year index 1 goes with cFinYear 2009; index 0 is taken for every other list.
            C<ComboBox>(fm, "CmbFinYear").SelectedIndex = 1;
            C<ComboBox>(fm, "CmbRtnPeriod").SelectedIndex = 0;
            C<ComboBox>(fm, "CmbPeriod").SelectedIndex = 0;
            C<ComboBox>(fm, "CmbDealerType").SelectedIndex = 0;
            C<ComboBox>(fm, "CmbRtnType").SelectedIndex = 0;
            // Yes answers the save's confirmation.
            Boxes(() => Click(fm, "CmdNew"), DialogResult.Yes);
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=?", new object[] { Code }));

            // Auto generation fills the remaining months of the year.
            Boxes(() => Click(fm, "CmdAutoG"), DialogResult.Yes);
            fm.Close();
            // Starting from one period, auto generation brings the year to 12 rows, with nPeriod 1
            // to 12.
            Assert.Equal("12", Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=? and nFinYear='2009' and nPeriod between 1 and 12", new object[] { Code }));

            FrmSelectPeriod sp = new FrmSelectPeriod(Code);
            sp.Show();
            Application.DoEvents();
            // Column 1 holds the period number. The cell in column 3 of period 5's row is made
            // current, then CmdSelect writes that choice into Program's statics.
            sp.GrdPeriod.CurrentCell = sp.GrdPeriod[3, Row(sp.GrdPeriod, 1, "5")];
            sp.CmdSelect.PerformClick();
            Assert.Equal(Code, Program.nCodeNo);
            Assert.Equal("2009", Program.cFinYear);
            Assert.Equal(5, Program.nPeriod);
            // Return id 0, as opposed to the 1 that the revised-return test below expects for a
            // copy.
            Assert.Equal(0, Program.nReturnID);
        }

        [Fact]
        public void Cancel_of_a_new_period_for_a_client_with_no_year_yet_goes_back_to_the_list()
        {
            // As Select Client leaves it for a client without periods: no year.
            Program.nCodeNo = 77;
            Program.cFinYear = "";
            FrmReturnPeriod fm = new FrmReturnPeriod(77);
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            // Exit during an entry cancels it; the caption going back to &New shows that the form
            // has left entry mode.
            Click(fm, "CmdExit");
            Assert.Equal("&New", C<Button>(fm, "CmdNew").Text);
            fm.Close();
        }

        [Theory]
        [InlineData("CUST")]
        [InlineData("SUPP")]
        public void Customer_or_supplier_is_added_and_offered_in_the_registers_combo(string Type)
        {
            Program.nCodeNo = 1;
            Con.Execute("delete from tblcustomer where nCodeNo=1 and cName=?", new object[] { "Mehta " + Type });
            ComboBox Target = new ComboBox();
            FrmDtlCustomerSupplier fm = new FrmDtlCustomerSupplier(Target);
            // vType is static and is set after construction but before Show, so the form shows
            // already knows the type being added.
            FrmDtlCustomerSupplier.vType = Type;
            fm.Show();
            Application.DoEvents();
            fm.CmdNew.PerformClick();
            C<TextBox>(fm, "TxtName").Text = "Mehta " + Type;
            C<TextBox>(fm, "TxtTIN").Text = "09123456789";
            // The second CmdNew saves, and no message box may appear.
            Assert.Empty(Boxes(() => fm.CmdNew.PerformClick()));
            fm.Close();
            Assert.Equal(Type, Con.ExecuteResult("select cType from tblcustomer where nCodeNo=1 and cName=?", new object[] { "Mehta " + Type }));
            // Saving must refill the given combo, whose DataSource is a DataTable with a Name
            // column.
            Assert.Contains("Mehta " + Type, ((DataTable)Target.DataSource).Rows.Cast<DataRow>().Select(r => r["Name"].ToString()));
        }

        [Fact]
        public void Commodity_is_looked_up_with_F5_saved_and_later_mapped_to_the_new_list()
        {
            Program.nCodeNo = 1;
            Program.nPeriod = 1;
            Program.nReturnID = 0;
            // "where not exists" keeps these inserts from clashing on nRecID when the test runs
            // again.
            Con.Execute("insert into tblcommoditymaster (nRecID,cName,cCode) select 2,'Sugar','1701' from dual where not exists (select nRecID from tblcommoditymaster where nRecID=2)");
            Con.Execute("insert into tblcommoditymaster (nRecID,cName,cCode) select 2760,'Sugar (refined)','17019910' from dual where not exists (select nRecID from tblcommoditymaster where nRecID=2760)");
            Con.Execute("delete from tblcommoditydetails where nCodeNo=1");

            Program.cFinYear = "2009";
            FrmCommodityDetail fm = new FrmCommodityDetail();
            fm.Show();
            Application.DoEvents();
            DataGridView g = C<DataGridView>(fm, "GrdDtlCommodity");
            // Row 0, column 3 is made current, so the search writes the chosen commodity into that
            // row.
            g.CurrentCell = g[3, 0];
            // F5 on the HSN column opens the search over this grid.
            FrmCommoditySearch fs = new FrmCommoditySearch(g);
            // vTypeC is static and is set before Show, so the search opens on the old list.
            FrmCommoditySearch.vTypeC = "OLDCOMM";
            fs.Show();
            Application.DoEvents();
            // Typing a prefix filters the search list; Cmdselect then takes the commodity into the
            // grid.
            C<KDKText>(fs, "txtCommSearch").Text = "Sug";
            Application.DoEvents();
            C<Button>(fs, "Cmdselect").PerformClick();
            Assert.Empty(Boxes(() => Click(fm, "CmdSave")));
            fm.Close();
            // The saved cCommID is 2, the old-list id inserted above.
            Assert.Equal("2", Con.ExecuteResult("select cCommID from tblcommoditydetails where nCodeNo=1 and nFinYear='2009'"));

            // From 2010 the old commodity is mapped to one of the new list.
            Con.Execute("insert into tblcommoditydetails (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cCommID,cRate,cTrType,cGdsType,cCommNature,cTradeMark,cISIMark,cAddRate) values (900,1,'2010',1,0,'2','4','Sale','VAT','','','','1')");
            Program.cFinYear = "2010";
            Form fmap = new FrmCommdityMapping();
            fmap.Show();
            Application.DoEvents();
            DataGridView gm = C<DataGridView>(fmap, "GrdMapCommodity");
            gm[6, 0].Value = 2760;
            // Column 6 gets the new id, and calling the private CellEndEdit handler acts as
            // leaving the cell, which must fill column 7 with that commodity's code.
            fmap.GetType().GetMethod("GrdMapCommodity_CellEndEdit", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(fmap, new object[] { gm, new DataGridViewCellEventArgs(6, 0) });
            Assert.Equal("17019910", gm[7, 0].Value);
            Click(fmap, "CmdUpdate");
            fmap.Close();
            // The update rewrites cCommID on the same row, nRecID 900.
            Assert.Equal("2760", Con.ExecuteResult("select cCommID from tblcommoditydetails where nRecID=900"));
        }

        [Fact]
        public void Consultant_with_member_and_contractor_are_saved_and_shown_again()
        {
            Program.nCodeNo = 1;
            Con.Execute("delete from tblconsultant where cName='Sharma and Co.'");
            FrmConsultantInformation fm = new FrmConsultantInformation();
            fm.Show();
            Application.DoEvents();
            fm.CmdNew.PerformClick();
            C<TextBox>(fm, "TxtName").Text = "Sharma and Co.";
            C<TextBox>(fm, "TxtCity").Text = "Lucknow";
            // A member row with a name and a membership number is added before saving.
            fm.GrdMember.Rows.Add("A. K. Sharma", "071234");
            Assert.Empty(Boxes(() => fm.CmdNew.PerformClick()));
            fm.Close();
            // The id is kept as a string, both as a query parameter and to find the list row
            // through Row.
            string Id = Con.ExecuteResult("select nRecID from tblconsultant where cName='Sharma and Co.'");
            Assert.Equal("071234", Con.ExecuteResult("select cMembershipNo from tblconsultantmem where nConID=?", new object[] { Id }));

            fm = new FrmConsultantInformation();
            fm.Show();
            Application.DoEvents();
            int r = Row(fm.GrdList, 0, Id);
            fm.GrdList.CurrentCell = fm.GrdList[1, r];
            // Clicking the list row must reload both the firm's fields and its member grid.
            ListClick(fm, r);
            Assert.Equal("Lucknow", C<TextBox>(fm, "TxtCity").Text);
            Assert.Equal("A. K. Sharma", fm.GrdMember[0, 0].Value);
            fm.Close();

            Con.Execute("delete from tblcontractormaster where cConName='Verma Builders'");
            FrmContractorMaster fc = new FrmContractorMaster();
            fc.Show();
            Application.DoEvents();
            fc.CmdNew.PerformClick();
            C<TextBox>(fc, "TxtConName").Text = "Verma Builders";
            C<TextBox>(fc, "TxtConCode").Text = "VB1";
            Assert.Empty(Boxes(() => fc.CmdNew.PerformClick()));
            // Exactly one list row has the name, so the refresh after saving shows the contractor
            // once.
            Assert.Equal(1, fc.GrdList.Rows.Cast<DataGridViewRow>().Count(x => x.Cells[1].Value + "" == "Verma Builders"));
            fc.Close();
            Assert.Equal("VB1", Con.ExecuteResult("select cConCode from tblcontractormaster where nCodeNo=1 and cConName='Verma Builders'"));
        }

        [Fact]
        public void Contractor_is_edited_and_deleted_from_the_list()
        {
            Program.nCodeNo = 1;
            Con.Execute("delete from tblcontractormaster where cConName=?", new object[] { "Yadav Constructions" });
            FrmContractorMaster fc = new FrmContractorMaster();
            fc.Show();
            Application.DoEvents();
            fc.CmdNew.PerformClick();
            C<TextBox>(fc, "TxtConName").Text = "Yadav Constructions";
            // Saves without checking, since this test is about Edit and Delete.
            Boxes(() => fc.CmdNew.PerformClick());
            ListClick(fc, Row(fc.GrdList, 1, "Yadav Constructions"));
            fc.CmdEdit.PerformClick();
            C<TextBox>(fc, "TxtCity").Text = "Meerut";
            Assert.Empty(Boxes(() => fc.CmdEdit.PerformClick()));
            Assert.Equal("Meerut", Con.ExecuteResult("select cCity from tblcontractormaster where nCodeNo=1 and cConName=?", new object[] { "Yadav Constructions" }));
            // Yes confirms the deletion.
            Boxes(() => fc.CmdDelete.PerformClick(), DialogResult.Yes);
            fc.Close();
            // The count covers every client, so no copy of the contractor may remain anywhere.
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblcontractormaster where cConName=?", new object[] { "Yadav Constructions" }));
        }

        [Fact]
        public void Consultant_New_starts_the_next_firm_without_the_last_firms_members()
        {
            Con.Execute("delete from tblconsultant where cName in (?,?)", new object[] { "Gupta and Co.", "Singh and Co." });
            FrmConsultantInformation fm = new FrmConsultantInformation();
            fm.Show();
            Application.DoEvents();
            fm.CmdNew.PerformClick();
            C<TextBox>(fm, "TxtName").Text = "Gupta and Co.";
            fm.GrdMember.Rows.Add("R. Gupta", "070001");
            fm.GrdMember.Rows.Add("S. Gupta", "070002");
            // Saves the first firm with its two member rows.
            Boxes(() => fm.CmdNew.PerformClick());
            // A fresh New for the second firm must clear the member grid.
            fm.CmdNew.PerformClick();
            C<TextBox>(fm, "TxtName").Text = "Singh and Co.";
            Boxes(() => fm.CmdNew.PerformClick());
            fm.Close();
            string Sql = "select count(*) from tblconsultantmem m join tblconsultant c on c.nRecID=m.nConID where c.cName=?";
            Assert.Equal("2", Con.ExecuteResult(Sql, new object[] { "Gupta and Co." }));
            // Two member rows for the first firm and none for the second show that the grid was
            // cleared.
            Assert.Equal("0", Con.ExecuteResult(Sql, new object[] { "Singh and Co." }));
        }

        [Fact]
        public void Customer_list_leaves_its_buttons_in_sight_when_maximized()
        {
            // A fixed 1000 x 700 MDI parent gives the maximized child a known area.
            Form Mdi = new Form { IsMdiContainer = true, Size = new System.Drawing.Size(1000, 700) };
            Mdi.Show();
            FrmDtlCustomerSupplier fm = new FrmDtlCustomerSupplier { MdiParent = Mdi, WindowState = FormWindowState.Maximized };
            fm.Show();
            Application.DoEvents();
            // Exit's top edge in the child's client coordinates: its screen origin is mapped back
            // through the form.
            int ExitTop = fm.PointToClient(fm.CmdExit.PointToScreen(System.Drawing.Point.Empty)).Y;
            // The parent is closed before the asserts; the positions they use have already been
            // read.
            Mdi.Close();
            // The grid must end at or above Exit's top, and Exit must end inside the client area.
            Assert.True(fm.GrdList.Bottom <= ExitTop, "grid ends at " + fm.GrdList.Bottom + ", Exit starts at " + ExitTop);
            Assert.True(ExitTop + fm.CmdExit.Height <= fm.ClientSize.Height);
        }

        [Fact]
        public void Commodities_added_by_the_user_get_ids_the_lists_from_2010_take()
        {
            Con.Execute("delete from tblcommoditymaster where cName in (?,?)", new object[] { "Gur (own)", "Khandsari (own)" });
            FrmCommodityMaster fm = new FrmCommodityMaster();
            fm.Show();
            Application.DoEvents();
            // Both commodities get the same code and are saved one after the other.
            foreach (string Name in new[] { "Gur (own)", "Khandsari (own)" })
            {
                fm.CmdNew.PerformClick();
                C<TextBox>(fm, "TxtName").Text = Name;
                C<TextBox>(fm, "TxtCode").Text = "1701";
                Assert.Empty(Boxes(() => fm.CmdNew.PerformClick()));
            }
            fm.Close();
            // A distinct count of 2 proves that each commodity got its own nRecID, and both ids
            // must be at least 2757 or negative.
            Assert.Equal("2", Con.ExecuteResult("select count(distinct nRecID) from tblcommoditymaster where cName in (?,?) and (nRecID >=2757 or nRecID <0)", new object[] { "Gur (own)", "Khandsari (own)" }));
        }

        [Fact]
        public void Licensee_details_are_refused_without_the_company_and_saved_with_it()
        {
            FrmCustomerInfo fm = new FrmCustomerInfo();
            fm.Show();
            Application.DoEvents();
            C<TextBox>(fm, "TxtPersonName").Text = "Anil Verma";
            // A single space must count as blank.
            C<TextBox>(fm, "TxtCompName").Text = " ";
            Assert.StartsWith("Name of Company can't Blank", Assert.Single(Boxes(() => Click(fm, "CmdSave"))));
            // After a refusal the form stays open; after a successful save it is hidden.
            Assert.True(fm.Visible);
            C<TextBox>(fm, "TxtCompName").Text = "Verma Associates";
            Assert.Empty(Boxes(() => Click(fm, "CmdSave")));
            Assert.False(fm.Visible);
            // The query has no filter, so the match also proves the table holds only this one row.
            Assert.Equal("Anil Verma|Verma Associates", Con.ExecuteResult("select group_concat(person_name,'|',comp_name) from customerinfo"));
        }

        [Fact]
        public void Remark_is_saved_for_the_current_client_and_year()
        {
            Program.nCodeNo = 1;
            Program.cFinYear = "2009";
            Con.Execute("delete from tbldescription where nCodeNo=1 and cTableID='Remark'");
            Form fm = new FrmRemarkMaster();
            fm.Show();
            Application.DoEvents();
            DataGridView g = C<DataGridView>(fm, "GrdRemarkMaster");
            // Row 0, column 2 is edited through the editing control in the same way as TypeInCell
            // in GridsTests.
            g.CurrentCell = g[2, 0];
            g.BeginEdit(true);
            g.EditingControl.Text = "Books of account verified";
            g.NotifyCurrentCellDirty(true);
            g.EndEdit();
            Click(fm, "CmdSave");
            fm.Close();
            Assert.Equal("Books of account verified", Con.ExecuteResult("select cDescription from tbldescription where nCodeNo=1 and nFinYear='2009' and cTableID='Remark'"));
        }

        [Fact]
        public void Letter_head_is_saved_under_the_typed_name()
        {
            Program.nCodeNo = 1;
            Program.cFinYear = "2009";
            Con.Execute("delete from tblletterhead where cTempName='Office Pad'");
            Form fm = new FrmLetterHeadMaster();
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            C<Control>(fm, "Txt11").Text = "Sharma and Co., Lucknow";
            // The save asks for the template name in a modal InputBox, which blocks this thread. A
            // WinForms Timer's ticks run on the same thread inside the modal loop, so the tick
            // fills the box and closes it by setting DialogResult.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                // The forms are copied with ToList because closing the InputBox changes OpenForms
                // during the loop.
                foreach (InputBox ib in Application.OpenForms.OfType<InputBox>().ToList())
                {
                    C<KDKText>(ib, "txtValue").Text = "Office Pad";
                    C<KDKText>(ib, "txtValue").TextValue = "Office Pad";
                    ib.DialogResult = DialogResult.OK;
                }
            };
            t.Start();
            Boxes(() => Click(fm, "CmdNew"));
            t.Stop();
            fm.Close();
            // Contains is used because cTxt11 may hold more than the typed text.
            Assert.Contains("Sharma and Co., Lucknow", Con.ExecuteResult("select cTxt11 from tblletterhead where cTempName='Office Pad'"));
        }

        // ---- the rules the jobs rest on ----

        [Theory]
        [InlineData("", "Test Name", 1, 1, "Client Code can't empty")]
        [InlineData("M150", "  ", 1, 1, "Client Name can't Blank")]
        [InlineData("M150", "Test Name", -1, 1, "Please select Status")]
        [InlineData("100", "Test Name", 1, 1, "Duplicate entry")]
        [InlineData("M150", "Test Name", 1, 0, "Please select Applied Office")]
        public void Client_save_stops_at_the_first_empty_or_duplicate_field_with_its_message(string Code, string Name, int Status, int Office, string Message)
        {
            // NewClient fills valid values, and each case then breaks just one field, so exactly
            // one message is expected.
            FrmClientInformation fm = NewClient(Code, Name);
            C<ComboBox>(fm, "CmbStatus").SelectedIndex = Status;
            // In the -1 case the index is set to -1 once more, so that no item stays selected.
            if (Status < 0)
                C<ComboBox>(fm, "CmbStatus").SelectedIndex = -1;
            C<ComboBox>(fm, "ddlAppOfc").SelectedIndex = Office;
            List<string> Shown = Boxes(() => Click(fm, "CmdNew"));
            fm.Close();
            Assert.Single(Shown);
            Assert.StartsWith(Message, Shown[0]);
            // None of the cases may save M150; the duplicate case uses code 100, so that code must
            // already exist.
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblclientmaster where nDisplayCodeNo='M150'"));
        }

        [Theory]
        [InlineData("TxtPin", "2260", "Invalid Business PIN Number")]
        [InlineData("TxtMobileNo", "94150", "Invalid Business Mobile Number")]
        [InlineData("TxtAsPin", "12", "Invalid Registered Office PIN Number")]
        public void Client_save_refuses_an_invalid_pin_or_mobile(string Field, string Value, string Message)
        {
            // Each case puts one short value into an otherwise valid client: a 4-digit PIN, a
            // 5-digit mobile number or a 2-digit PIN.
            FrmClientInformation fm = NewClient("M151", "Test Name");
            C<KDKText>(fm, Field).Text = Value;
            List<string> Shown = Boxes(() => Click(fm, "CmdNew"));
            fm.Close();
            Assert.StartsWith(Message, Assert.Single(Shown));
        }

        [Fact]
        public void Deleting_the_active_client_is_refused()
        {
            FrmClientInformation fm = new FrmClientInformation();
            fm.Show();
            Application.DoEvents();
            // Makes client 1 the active client before it is chosen for deletion.
            Program.nCodeNo = 1;
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, "1"));
            Click(fm, "CmdEdit");
            List<string> Shown = Boxes(() => Click(fm, "CmdDelete"));
            fm.Close();
            Assert.Equal("Active Client can't Delete!!!", Assert.Single(Shown));
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblclientmaster where nCodeNo=1"));
        }

        [Fact]
        public void Another_client_is_deleted_after_the_warning()
        {
            Con.Execute("delete from tblclientmaster where nDisplayCodeNo='M104'");
            FrmClientInformation fm = NewClient("M104", "Old Firm");
            Boxes(() => Click(fm, "CmdNew"));
            // The active client is 1, not M104, so this delete may go ahead.
            Program.nCodeNo = 1;
            fm.SetDefaultRecord(Row(fm.GrdClientMaster, 0, ClientCodeOf("M104").ToString()));
            Click(fm, "CmdEdit");
            // Yes answers the warning, and the first box shown must be that warning.
            List<string> Shown = Boxes(() => Click(fm, "CmdDelete"), DialogResult.Yes);
            fm.Close();
            Assert.StartsWith("Are you sure do you want Delete Client?", Shown[0]);
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblclientmaster where nDisplayCodeNo='M104'"));
        }

        [Theory]
        [InlineData(new short[0], "Please Filed AtLeast One Period", 0)]
        [InlineData(new short[] { 17 }, "Last Period Already Formed?", 1)]
        [InlineData(new short[] { 13 }, "Allow Period to from auto?", 4)]
        public void Period_generation_needs_a_first_period_stops_at_annual_and_fills_the_quarters(short[] Existing, string Message, int Count)
        {
            Program.nCodeNo = 77;
            Program.cFinYear = "2009";
            Con.Execute("delete from tblreturnperiod where nCodeNo=77");
            foreach (short p in Existing)
                Con.Execute("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType,nReturnType,nIsReseller,nIsCivil,nIsElectrical,nIsOther,cOther,cAuthDesig,nAuthSignID) values (77,0,?,?,'2009',0,0,0,0,0,0,'','',0)", new object[] { p == 17 ? 2 : 1, p });
            FrmReturnPeriod fm = new FrmReturnPeriod(77);
            fm.Show();
            Application.DoEvents();
            // Return period index 1 is chosen in every case.
            C<ComboBox>(fm, "CmbRtnPeriod").SelectedIndex = 1;
            C<ComboBox>(fm, "CmbRtnType").SelectedIndex = 0;
            List<string> Shown = Boxes(() => Click(fm, "CmdAutoG"), DialogResult.Yes);
            fm.Close();
            Assert.StartsWith(Message, Shown[0]);
            Assert.Equal(Count.ToString(), Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=77"));
        }

        [Fact]
        public void A_revised_return_takes_a_copy_of_the_originals_forms_issued_TDS_and_verification_rows()
        {
            Program.nCodeNo = 77;
            Program.cFinYear = "2009";
            Program.nPeriod = 5;
            Program.nReturnID = 0;
            // Clears client 77 from all four tables, so each query below sees only the copy.
            foreach (string t in new[] { "tblreturnperiod", "tblformissued", "tbltdsdetail", "tblvarification" })
                Con.Execute("delete from " + t + " where nCodeNo=77");
            // The original return (id 0) for period 5, which the new return is based on.
            Con.Execute("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType,nReturnType,nIsReseller,nIsCivil,nIsElectrical,nIsOther,cOther,cAuthDesig,nAuthSignID) values (77,0,0,5,'2009',0,0,0,0,0,0,'','',0)");
            // Form XXI is row 1 of the Declaration Form's Part 1, which finds its figures by that nRecID.
            Con.Execute("insert into tblformissued (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cFormType,cFormName,nOpBalance,nRecevied,nUsed,nUsedAmt,nLostDestroy,nSurrended,nClBalance) values (1,77,'2009',5,0,?,'taskPart1','XXI',5,0,0,0,0,0,5)", new object[] { Program.nOfficeID });
            // The name contains an apostrophe, so the assertion also shows that the quote survives
            // the copy.
            Con.Execute("insert into tbltdsdetail (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cName,cAddress,cContract,cDate,nAmtRec,nAmtTDS,cPrinted) values (7701,77,'2009',5,0,?,?,'Mall Road','C-1','10/08/2009',1000,40,'')", new object[] { Program.nOfficeID, "D'Souza Builders" });
            Con.Execute("insert into tblvarification (nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,cRowID,nRate,cDescription,nAmount,cRemarks) values (77,'2009',5,0,'VerificationOfSales','1',0,'',100,'')");
            FrmReturnPeriod fm = new FrmReturnPeriod(77);
            fm.Show();
            Application.DoEvents();
            Click(fm, "CmdNew");
            C<ComboBox>(fm, "CmbFinYear").SelectedIndex = 1;
            C<ComboBox>(fm, "CmbRtnPeriod").SelectedIndex = 0;
            // Period 5 is chosen by value, not by index, to match the original's rows.
            ClsCommon.SetSelectedValue(C<ComboBox>(fm, "CmbPeriod"), 5);
            C<ComboBox>(fm, "CmbDealerType").SelectedIndex = 0;
            // Return type index 1 makes this a revised return, which must copy the original's rows
            // under return id 1.
            C<ComboBox>(fm, "CmbRtnType").SelectedIndex = 1;
            Boxes(() => Click(fm, "CmdNew"), DialogResult.Yes);
            fm.Close();
            // A result of just 1 means the copy kept nRecID 1 and made a single row.
            Assert.Equal("1", Con.ExecuteResult("select group_concat(nRecID) from tblformissued where nCodeNo=77 and nReturnID=1"));
            Assert.Equal("D'Souza Builders", Con.ExecuteResult("select cName from tbltdsdetail where nCodeNo=77 and nReturnID=1"));
            // Every verification row for client 77 other than return 0 must carry return id 1.
            Assert.Equal("1", Con.ExecuteResult("select group_concat(nReturnID) from tblvarification where nCodeNo=77 and nReturnID<>0"));
        }
    }
}
