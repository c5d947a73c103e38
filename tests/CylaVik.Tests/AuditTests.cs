/*
 * Tests the audit forms by driving them as a user would: each test clears and seeds this client's
 * rows, opens a form, reaches its private controls and event handlers by reflection, and then
 * checks either the stored rows through SQL or the values a grid shows or a report prints. xUnit
 * builds a new instance of the class for every test, so the constructor runs before each one. The
 * constructor gives every test the same starting point: the client row, a single annual return
 * period, and the Program globals set to that client and period. Message boxes are answered
 * through TestDb.AnswerMessageBoxes, and the modal remark list is answered by a timer. A report is
 * found as the one form that was not open before it was printed.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xceed.SmartUI;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>
    /// The audit part: Audit MIS, the audit report of the annual period (FrmPartI over
    /// ClsAuditReport and ClsAuditReportImport), the new audit report and Return MIS, on a client
    /// of its own with an annual period (17) of 2012.
    /// </summary>
    public class AuditTests
    {
        /// <summary>
        /// Client number used by every test. Each Delete is filtered by it, so only this client's
        /// rows are cleared, and seeded rows use record IDs such as 9901.
        /// </summary>
        const short Code = 901;
        readonly DbConnection Con;

        /// <summary>
        /// Runs before each test, because xUnit creates a fresh instance for every test.
        /// </summary>
        public AuditTests()
        {
            TestDb.Init();
            Con = new DbConnection();
            // The client row is inserted only when it is missing, so it stays across tests while
            // the rows that depend on it are rebuilt.
            if (Con.ExecuteResult("Select count(*) from tblclientmaster where nCodeNo = ?", V(Code)) == "0")
                Con.Execute("insert into tblclientmaster (nCodeNo,nDisplayCodeNo,cClientName,cStatus,cTINNO) values (?," + ClsSecurity.GFF("?", "") + "," + ClsSecurity.GFF("?", "") + "," + ClsSecurity.GFF("?", "") + "," + ClsSecurity.GFF("?", "") + ")",
                    V(Code, "A901", "Audit Test Traders", "Proprietor", "09123456789"));
            // Deleting first and then inserting leaves exactly one return period: period 17 of
            // 2012. A monthly period added by one test is therefore removed again before the next
            // test runs.
            Con.Execute("Delete from tblreturnperiod where nCodeNo = ?", V(Code));
            Con.Execute("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType) values (?,0,2,17,'2012',0)", V(Code));
            // These Program fields are static, so every form opened afterwards sees this client,
            // year and period, and all tests share them.
            Program.nCodeNo = Code;
            Program.cFinYear = "2012";
            Program.nPeriod = 17;
            Program.nReturnID = 0;
            Program.nOfficeID = 0;
        }

        /// <summary>
        /// Packs the query parameters into an array, so each call reads like an argument list for
        /// the ? placeholders in order.
        /// </summary>
        static object[] V(params object[] Values)
        {
            return Values;
        }

        /// <summary>
        /// Reads a field of any visibility by name, such as a designer control. A wrong name makes
        /// GetField return null, so the test fails with a NullReferenceException rather than
        /// reading another field.
        /// </summary>
        static T Field<T>(object o, string Name)
        {
            return (T)o.GetType().GetField(Name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        /// <summary>
        /// Calls a non-public instance handler by name with the given sender and event args. A
        /// public or overloaded handler is not found this way, and an exception thrown inside
        /// reaches the test wrapped in a TargetInvocationException.
        /// </summary>
        static void Handler(object o, string Name, params object[] Args)
        {
            o.GetType().GetMethod(Name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, Args);
        }

        /// <summary>
        /// Lets queued window messages run, such as the task pane's rebuild posted with
        /// BeginInvoke, before the test clicks an item in the pane.
        /// </summary>
        static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        // Types into a cell as a user does: the cell is made current, edited and left.
        static void TypeInto(DataGridView Grd, int Row, int Col, string Text)
        {
            // BeginEdit gives no editing control for a read-only cell, so typing into a closed
            // cell fails at the next line with a NullReferenceException.
            Grd.CurrentCell = Grd[Col, Row];
            Grd.BeginEdit(true);
            Grd.EditingControl.Text = Text;
            // Ending the edit commits the text to the cell and raises the grid's edit events, as
            // leaving the cell would.
            Grd.EndEdit();
        }

        /// <summary>
        /// Column 4 holds each row's ID. The first match is returned.
        /// </summary>
        static int RowOfID(DataGridView Grd, string ID)
        {
            for (int i = 0; i < Grd.Rows.Count; i++)
                if (Convert.ToString(Grd[4, i].Value) == ID) return i;
            // A missing ID gives -1, and indexing a grid with -1 throws, so a renamed row makes
            // the test fail loudly.
            return -1;
        }

        /// <summary>
        /// Seeds inter-state sales for this client. Period 17 has two rows (500 and 25 in the first
        /// value column), and a 9999 row in period 3 must be left out of every sum.
        /// </summary>
        void CstSales()
        {
            Con.Execute("Delete from tblinterstatesales where nCodeNo = ?", V(Code));
            string Insert = "insert into tblinterstatesales (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nUFormF,nOutside,nExport,nUFormH,nS56CEI,nS56CEII,nImport,nUFormI) values (?,'2012',?,0,0,?,?,?,?,?,?,?,?)";
            Con.Execute(Insert, V(Code, 17, 500, 200, 300, 100, 40, 60, 70, 30));
            Con.Execute(Insert, V(Code, 17, 25, 0, 0, 0, 0, 0, 0, 0));
            // Another period does not count.
            Con.Execute(Insert, V(Code, 3, 9999, 0, 0, 0, 0, 0, 0, 0));
            // Taxable inter-state sales, with and without declaration in Form C.
            Con.Execute("Delete from tbltaxinterstatesales where nCodeNo = ?", V(Code));
            // Taxable inter-state sales: 1000 at 2% with declaration in Form C and 400 at 4%
            // without it. Only the 1000 belongs to the Form C row.
            Con.Execute("insert into tbltaxinterstatesales (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cTableID,cTraType,cDealerType,nRate,nCommID,nSaleAmt,nSaleReturn,nNetSale,nTaxCollected,nWTIncluded,nTax) values (9901,?,'2012',17,0,0,'GrdTaxInStatesaleVAT','With Declaration Form','',2,0,1000,0,1000,0,0,0),(9902,?,'2012',17,0,0,'GrdTaxInStatesaleVAT','Without Declaration Form','',4,0,400,0,400,0,0,0)", V(Code, Code));
        }

        [Fact]
        public void AuditMis_client_ticked_audit_applicable_is_saved_for_the_year()
        {
            // Only this client's rows are cleared, so the save has to insert the row that the
            // final query reads.
            Con.Execute("Delete from tblauditmis where nCodeNo = ?", V(Code));
            FrmApplicableAuditMIS f = new FrmApplicableAuditMIS();
            try
            {
                f.Show();
                Field<TextBox>(f, "TxtSearch").Text = "Audit Test";
                Field<Button>(f, "CmdSearch").PerformClick();
                DataGridView Grd = Field<DataGridView>(f, "GrdApplicableAudit");
                Assert.Equal(1, Grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("Audit Test Traders", Grd[2, 0].Value);
                // Setting a cell's Value in code raises no CellEndEdit, so the handler is called
                // by hand right after it, as a user's tick would.
                Grd[3, 0].Value = true;
                Handler(f, "GrdApplicableAudit_CellEndEdit", Grd, new DataGridViewCellEventArgs(3, 0));
                TypeInto(Grd, 0, 8, "F-77");
                Field<Button>(f, "CmdSave").PerformClick();
            }
            finally { f.Close(); }
            // The tick is stored as 1 and the file number from column 8 is stored with it, for
            // year 2012.
            Assert.Equal("1|F-77", Con.ExecuteResult("Select concat(nIsAudit,'|',cFileNo) from tblauditmis where nCodeNo = ? and nFinYear='2012'", V(Code)));
        }

        [Fact]
        public void AuditReport_CST_section_imported_from_the_return_changed_saved_and_reopened()
        {
            // Seeds the sales and clears the stored verification, so the import is the only source
            // of the grid's figures.
            CstSales();
            Con.Execute("Delete from tblvarification where nCodeNo = ?", V(Code));
            FrmPartI f = new FrmPartI();
            DataGridView Grd;
            try
            {
                f.Show();
                Pump();
                // Clicking the pane item picks the CST verification section, which loads into
                // dataGridView2.
                Field<SmartItem>(f, "VerOfReturnCST1956").PerformClick();
                Grd = Field<DataGridView>(f, "dataGridView2");
                Assert.True(Grd.Visible);
                // The import is confirmed with Yes. Exactly one message may be shown, and it must
                // mention Import.
                List(TestDb.AnswerMessageBoxes(() => Field<Button>(f, "CmdImport").PerformClick(), DialogResult.Yes));
                // 525 is the two period-17 values, 500 + 25. The 9999 of period 3 is not counted.
                Assert.Equal(525.0, ClsCommon.val(Convert.ToString(Grd[2, RowOfID(Grd, "7")].Value)));
                Assert.Equal(200.0, ClsCommon.val(Convert.ToString(Grd[2, RowOfID(Grd, "17")].Value)));
                // Row 7 is overwritten after the import, and row 8 gets a remark in column 3, so
                // the save must keep both the user's edits and the imported rows.
                TypeInto(Grd, RowOfID(Grd, "7"), 2, "550");
                TypeInto(Grd, RowOfID(Grd, "8"), 3, "Forms seen");
                // The exit button reads Cancel while edits are unsaved and Exit again after a
                // save. This checks that the edits were seen and that the save cleared them.
                Assert.Equal("&Cancel", Field<Button>(f, "CmdExit").Text);
                Field<Button>(f, "CmdSave").PerformClick();
                Assert.Equal("E&xit", Field<Button>(f, "CmdExit").Text);
            }
            finally { f.Close(); }
            // The typed 550 replaces the imported 525 in the stored row.
            Assert.Equal("550", Con.ExecuteResult("Select nAmount from tblvarification where nCodeNo = ? and cTableID='VerOfReturnCST1956' and cRowID='7'", V(Code)));

            // A second, fresh form checks that the figures come back from the database and not
            // from the first form's state.
            f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "VerOfReturnCST1956").PerformClick();
                Grd = Field<DataGridView>(f, "dataGridView2");
                Assert.Equal(550.0, ClsCommon.val(Convert.ToString(Grd[2, RowOfID(Grd, "7")].Value)));
                Assert.Equal("Forms seen", Convert.ToString(Grd[3, RowOfID(Grd, "8")].Value));
                // Row 19 was only imported and never typed into, yet its 300 was saved with the
                // rest.
                Assert.Equal(300.0, ClsCommon.val(Convert.ToString(Grd[2, RowOfID(Grd, "19")].Value)));
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AuditReport_remark_picked_with_F5_is_saved_with_the_row()
        {
            Con.Execute("Delete from tblvarification where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tbldescription where nCodeNo = ?", V(Code));
            // The only Remark row for this client, so it is the first line the remark list shows.
            Con.Execute("insert into tbldescription (nRecID,nCodeNo,nFinYear,cTableID,cDescription) values (9901,?,'2012','Remark','Verified with the books')", V(Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "VerOfReturnCST1956").PerformClick();
                DataGridView Grd = Field<DataGridView>(f, "dataGridView2");
                // F5 acts on the current cell, so column 3 (remarks) of row 11 is selected first.
                Grd.CurrentCell = Grd[3, RowOfID(Grd, "11")];
                // The KeyDown handler opens the modal remark list, and the timer picks its first
                // line while the modal loop runs.
                PickingFirstRemark(() => Handler(f, "dataGridView2_KeyDown", Grd, new KeyEventArgs(Keys.F5)));
                Assert.Equal("Verified with the books", Convert.ToString(Grd[3, RowOfID(Grd, "11")].Value));
                Assert.Equal("&Cancel", Field<Button>(f, "CmdExit").Text);
                Field<Button>(f, "CmdSave").PerformClick();
            }
            finally { f.Close(); }
            // The picked remark is stored in cRemarks of row 11 of the CST section.
            Assert.Equal("Verified with the books", Con.ExecuteResult("Select cRemarks from tblvarification where nCodeNo = ? and cTableID='VerOfReturnCST1956' and cRowID='11'", V(Code)));
        }

        [Fact]
        public void NewAuditReport_remark_picked_with_F5_in_the_year_wise_grid_is_saved_with_that_row()
        {
            Con.Execute("Delete from tblauditreportnew where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tbldescription where nCodeNo = ?", V(Code));
            Con.Execute("insert into tbldescription (nRecID,nCodeNo,nFinYear,cTableID,cDescription) values (9901,?,'2012','Remark','Agreed with books')", V(Code));
            // Record 1 is a T1 row with 1500 already audited. Record 9901 is a T2 row with no
            // remark, and its cAddInfo holds the year.
            Con.Execute("insert into tblauditreportnew (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,nReturnAmt,nAuditAmt,cRemarks,cAddInfo) values (1,?,'2012',17,0,'T1',0,1500,'',''),(9901,?,'2012',17,0,'T2',400,400,'','2011-2012')", V(Code, Code));
            FrmAuditReport f = new FrmAuditReport();
            try
            {
                f.Show();
                DataGridView Upper = Field<DataGridView>(f, "dgvAuditRpt"), Lower = Field<DataGridView>(f, "dgv2");
                // The upper grid's current cell is the T1 amount. If the remark went to the wrong
                // grid, the stored 1500 would change.
                Upper.CurrentCell = Upper[3, 0];
                Lower.CurrentCell = Lower[4, 0];
                // The handler is shared by both grids and is called with the lower grid as sender,
                // so the remark must go into that grid's current row.
                PickingFirstRemark(() => Handler(f, "dgvAuditRpt_KeyDown", Lower, new KeyEventArgs(Keys.F5)));
                Field<Button>(f, "btnSave").PerformClick();
            }
            finally { f.Close(); }
            // Concatenated in cTableID order: the T1 amount, then the T2 remark. The expected text
            // shows that T1 kept 1500 and T2 got the remark.
            Assert.Equal("1500|Agreed with books", Con.ExecuteResult("Select group_concat(if(cTableID='T1',nAuditAmt,cRemarks) order by cTableID separator '|') from tblauditreportnew where nCodeNo = ? and nRecID in (1,9901)", V(Code)));
        }

        [Fact]
        public void NewAuditReport_cancel_discards_the_edits_and_a_later_save_stores_no_extra_row()
        {
            Con.Execute("Delete from tblauditreportnew where nCodeNo = ?", V(Code));
            // Only the T2 row is stored, so the T1 rows are saved for the first time by the save
            // at the end.
            Con.Execute("insert into tblauditreportnew (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,cTableID,nReturnAmt,nAuditAmt,cRemarks,cAddInfo) values (9901,?,'2012',17,0,'T2',400,400,'','2011-2012')", V(Code));
            FrmAuditReport f = new FrmAuditReport();
            try
            {
                f.Show();
                DataGridView Upper = Field<DataGridView>(f, "dgvAuditRpt"), Lower = Field<DataGridView>(f, "dgv2");
                // Edits in both grids: 777 in upper row 2 and 500 in the lower T2 row.
                TypeInto(Upper, 2, 3, "777");
                TypeInto(Lower, 0, 3, "500");
                Assert.Equal("&Cancel", Field<Button>(f, "btnExit").Text);
                // While edits are unsaved this button cancels instead of closing, so the form
                // stays open for the next edit.
                Field<Button>(f, "btnExit").PerformClick();
                TypeInto(Upper, 0, 3, "1500");
                Field<Button>(f, "btnSave").PerformClick();
            }
            finally { f.Close(); }
            // Upper rows 0 and 2 are stored as records 1 and 3. Record 3 holds 0, so the cancelled
            // 777 is gone, and record 1 holds the later 1500.
            Assert.Equal("1500|0", Con.ExecuteResult("Select group_concat(nAuditAmt order by nRecID separator '|') from tblauditreportnew where nCodeNo = ? and cTableID='T1' and nRecID in (1,3)", V(Code)));
            // One value only, 400: the cancelled 500 was not saved and no second T2 row was added.
            Assert.Equal("400", Con.ExecuteResult("Select group_concat(nAuditAmt) from tblauditreportnew where nCodeNo = ? and cTableID='T2'", V(Code)));
        }

        // The remark list is modal: its first line is picked from a timer, as a user would.
        static void PickingFirstRemark(Action Act)
        {
            // A Windows Forms timer ticks on the UI thread. The modal remark list keeps pumping
            // messages, so the ticks still run while Act is blocked.
            Timer t = new Timer();
            t.Interval = 100;
            // The list of open forms is copied before the loop, because a click that closes the
            // remark list would otherwise change the collection being looped over.
            t.Tick += (s, e) =>
            {
                foreach (Form x in Application.OpenForms.Cast<Form>().ToList())
                    if (x is FrmAddRemark && x.Visible) Field<Button>(x, "CmdSelect").PerformClick();
            };
            t.Start();
            // The timer is stopped even if Act throws, so it cannot click a remark list opened by
            // a later test.
            try { Act(); }
            finally { t.Stop(); t.Dispose(); }
        }

        [Fact]
        public void AuditReport_CST_tax_payable_row_deleted_comes_off_the_total_turnover()
        {
            Con.Execute("Delete from tbltaxpayable where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblgeninfocomm where nCodeNo = ?", V(Code));
            Con.Execute("insert into tblgeninfocomm (nRecID,nCodeNo,nFinYear,cClassGoods,nCommID,nTaxRate,nAddTaxRate) values (9901,?,'2012','',1,4,0)", V(Code));
            // Two CST rows for one commodity: 10000 against C Form and 5000 without a form, so the
            // total starts at 15000.
            Con.Execute("insert into tbltaxpayable (nRecID,nCodeNo,nFinYear,cTableID,nCommID,cParticular,nTurnOver,nRate) values (9901,?,'2012','UnderCST',9901,'Against C Form',10000,2),(9902,?,'2012','UnderCST',9901,'Without Form',5000,4)", V(Code, Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "UnderCST").PerformClick();
                KDKText Total = Field<KDKText>(f, "txtTotalTurnover");
                Assert.Equal("15000", Total.Text);
                // Column 6 of the second row is the delete cell. The confirmation is answered Yes,
                // and the 5000 row is dropped.
                TestDb.AnswerMessageBoxes(() => Handler(f, "dataGridView2_CellClick", Field<DataGridView>(f, "dataGridView2"), new DataGridViewCellEventArgs(6, 1)), DialogResult.Yes);
                // 15000 - 5000 = 10000: the total is worked out again after the deletion.
                Assert.Equal("10000", Total.Text);
            }
            finally { f.Close(); }
        }

        [Fact]
        public void AuditReport_payment_changed_and_saved_again_stays_one_payment()
        {
            Con.Execute("Delete from tblpaydetails where nCodeNo = ?", V(Code));
            // One payment of 700 stored before the form opens. The edit must update this row
            // instead of adding another.
            Con.Execute("insert into tblpaydetails (nRecID,nCodeNo,nFinYear,nPeriod,cPayDueDate,cPayDate,nPayAmt,cTCNo,cBankName,cBranch) values (9901,?,'2012',1,'20/05/2012','18/05/2012',700,'TC1','','')", V(Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "PaymentDetail").PerformClick();
                TypeInto(Field<DataGridView>(f, "dataGridView2"), 0, 4, "750");
                Field<Button>(f, "CmdSave").PerformClick();
            }
            finally { f.Close(); }
            // The concatenation lists every payment of the client, so "750" alone means one row,
            // with the new amount.
            Assert.Equal("750", Con.ExecuteResult("Select group_concat(nPayAmt) from tblpaydetails where nCodeNo = ?", V(Code)));
        }

        [Fact]
        public void AuditReport_observation_on_delay_saved_keeps_other_years_and_prints_in_Form_XXIII()
        {
            Con.Execute("Delete from tbldescription where nCodeNo = ?", V(Code));
            // An observation of 2011. Saving the 2012 observation must not remove it.
            Con.Execute("insert into tbldescription (nRecID,nCodeNo,nFinYear,cTableID,cDescription) values (1,?,'2011','ObservationN','Tax of March paid late')", V(Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "ObservationN").PerformClick();
                TypeInto(Field<DataGridView>(f, "dataGridView2"), 0, 0, "Returns filed in time");
                Field<Button>(f, "CmdSave").PerformClick();
            }
            finally { f.Close(); }
            Assert.Equal("Tax of March paid late", Con.ExecuteResult("Select group_concat(cDescription) from tbldescription where nCodeNo = ? and nFinYear='2011'", V(Code)));
            // The open forms are recorded before printing, so the report can be found as the only
            // new form.
            Form[] Before = Application.OpenForms.Cast<Form>().ToArray();
            // The report method is expected to return an empty string here.
            Assert.Equal("", new ClsFormXXIII().RptFormXXIII());
            Form Report = Application.OpenForms.Cast<Form>().Single(x => !Before.Contains(x));
            TXTextControl.TextControl ctl = Report.Controls.OfType<TXTextControl.TextControl>().Single();
            Report.Close();
            // The observation typed on the form appears in cell (3,1) of table 188 of the printed
            // Form XXIII.
            Assert.Equal("Returns filed in time", ctl.Tables.GetItem(188).Cells.GetItem(3, 1).Text);
        }

        static void List(System.Collections.Generic.List<string> Shown)
        {
            // Used for the messages returned by TestDb.AnswerMessageBoxes: exactly one must have
            // been shown, and it must mention Import.
            Assert.Single(Shown);
            Assert.Contains("Import", Shown[0]);
        }

        [Fact]
        public void NewAuditReport_imported_as_per_audit_saved_and_printed()
        {
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblitcearned where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblauditreportnew where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblCAInfo where nCodeNo = ?", V(Code));
            // Seeds the return's credits: 1200 brought forward, 300 adjusted, and refunds of 40
            // and 60. ITC earned is 150 + 50 = 200.
            Con.Execute("insert into tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCrdPre,nCrdAdj,nCrdUS41,nCrdUS15) values (?,'2012',17,0,0,1200,300,40,60)", V(Code));
            Con.Execute("insert into tblitcearned (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nITCCommClaim,nITCDealerClaim) values (?,'2012',17,0,0,150,50)", V(Code));
            FrmAuditReport f = new FrmAuditReport();
            try
            {
                f.Show();
                // The import fills the upper grid from these return tables. Row 1, column 3, is
                // expected to hold the ITC earned, 200.
                Field<Button>(f, "btnImport").PerformClick();
                DataGridView Grd = Field<DataGridView>(f, "dgvAuditRpt");
                Assert.Equal(200.0, ClsCommon.val(Convert.ToString(Grd[3, 1].Value)));
                Assert.True(Field<Button>(f, "btnSave").Enabled);
                Field<Button>(f, "btnSave").PerformClick();
                // The report opens as a new form, found the same way as in the Form XXIII test.
                Form[] Before = Application.OpenForms.Cast<Form>().ToArray();
                Field<Button>(f, "CmdReport").PerformClick();
                Form Report = Application.OpenForms.Cast<Form>().Single(x => !Before.Contains(x));
                TXTextControl.TextControl ctl = Report.Controls.OfType<TXTextControl.TextControl>().Single();
                Report.Close();
                // Table 101 of the report prints 1200 in cell (2,4) and 200 in cell (3,4), the
                // brought-forward credit and the ITC earned.
                Assert.Equal("1200", ctl.Tables.GetItem(101).Cells.GetItem(2, 4).Text);
                Assert.Equal("200", ctl.Tables.GetItem(101).Cells.GetItem(3, 4).Text);
            }
            finally { f.Close(); }
            // Line 22, ITC carried forward, is saved with the rest.
            Assert.Equal("1200|200|300|100|1000", Con.ExecuteResult("Select group_concat(nAuditAmt order by nRecID separator '|') from tblauditreportnew where nCodeNo = ? and cTableID='T1' and nRecID in (1,2,10,21,22)", V(Code)));
            // 1200 + 200 - 300 - 100 = 1000, the carried-forward figure expected in record 22. The
            // save must also leave exactly one tblCAInfo row for period 17.
            Assert.Equal("1", Con.ExecuteResult("Select count(*) from tblCAInfo where nCodeNo = ? and nPeriod=17", V(Code)));
        }

        [Fact]
        public void AuditReport_adjustment_import_keeps_the_order_number()
        {
            Con.Execute("Delete from tbladjxxxiii where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tbladjustments where nCodeNo = ?", V(Code));
            // One adjustment row with order number ORD/7 and 500 for period 17.
            Con.Execute("insert into tbladjxxxiii (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,cOrderNo,cMonth,nAmt,cYearFrom) values (9901,?,'2012',17,0,0,'ORD/7','4',500,'2011')", V(Code));
            // The import is called directly on a new grid that is not on any form, and its
            // confirmation is answered Yes.
            TestDb.AnswerMessageBoxes(() => new ClsAuditReportImport().ImportAdjXXXIIIA(new DataGridView()), DialogResult.Yes);
            // The order number must reach tbladjustments together with the amount.
            Assert.Equal("ORD/7|500", Con.ExecuteResult("Select concat(cOrderNo,'|',nAmount) from tbladjustments where nCodeNo = ?", V(Code)));
        }

        [Fact]
        public void ReturnMis_annual_returns_displayed_and_efiling_saved()
        {
            Con.Execute("Delete from tblreturnmis where nCodeNo = ?", V(Code));
            FrmReturnMIS f = new FrmReturnMIS();
            try
            {
                f.Show();
                // These selections, with display code A901 in the search box, must narrow the list
                // to this client's single return row, whose form and due date are then checked.
                Field<ComboBox>(f, "CmbSelectPeriod").SelectedIndex = 2;
                Field<ComboBox>(f, "CmbSearch").SelectedIndex = 0;
                Field<KDKText>(f, "TxtSpecify").Text = "A901";
                Field<Button>(f, "CmdDisplay").PerformClick();
                DataGridView Grd = Field<DataGridView>(f, "GrdReturnMIS");
                Assert.Equal(1, Grd.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));
                Assert.Equal("Audit Test Traders", Grd[2, 0].Value);
                Assert.Equal("Form 26", Grd[6, 0].Value);
                Assert.Equal("20/04/2013", Grd[7, 0].Value);
                // The e-filing date goes in column 8 and the acknowledgement number in column 10.
                TypeInto(Grd, 0, 8, "15/04/2013");
                TypeInto(Grd, 0, 10, "ACK123");
                Field<Button>(f, "CmdSave").PerformClick();
            }
            finally { f.Close(); }
            // The saved row keeps the e-filing date, the acknowledgement number and annual period
            // 17.
            Assert.Equal("15/04/2013|ACK123|17", Con.ExecuteResult("Select concat(cEFileDate,'|',cAckNo,'|',nPeriod) from tblreturnmis where nCodeNo = ? and nFinYear='2012'", V(Code)));
        }

        [Fact]
        public void AuditReport_summary_import_adjusts_no_ITC_when_payments_exceed_the_tax()
        {
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tbltdsdetail where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblarpartsummary where nCodeNo = ?", V(Code));
            // Liability 75 + 0 - TDS 300 is below zero; credit 1200.
            Con.Execute("insert into tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCrdPre,nPayInsSch) values (?,'2012',17,0,0,1200,75)", V(Code));
            Con.Execute("insert into tbltdsdetail (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nAmtTDS) values (9901,?,'2012',17,0,0,300)", V(Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "SummaryOfResult").PerformClick();
                TestDb.AnswerMessageBoxes(() => Field<Button>(f, "CmdImport").PerformClick(), DialogResult.Yes);
            }
            finally { f.Close(); }
            // Row 1 takes the liability of 75 as stated in the return.
            Assert.Equal("75", Con.ExecuteResult("Select nAsReturnAmt from tblarpartsummary where nCodeNo = ? and cRowID = '1.'", V(Code)));
            // Row 2 is expected to hold no amount, because no ITC is used against a liability that
            // the TDS already exceeds.
            Assert.Equal("", Con.ExecuteResult("Select nAsReturnAmt from tblarpartsummary where nCodeNo = ? and cRowID = '2.'", V(Code)));
        }

        [Fact]
        public void AuditReport_summary_import_claims_the_refunds_under_both_sections()
        {
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblarpartsummary where nCodeNo = ?", V(Code));
            // Refunds claimed under both sections: 40 and 60.
            Con.Execute("insert into tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCrdUS41,nCrdUS15) values (?,'2012',17,0,0,40,60)", V(Code));
            FrmPartI f = new FrmPartI();
            try
            {
                f.Show();
                Pump();
                Field<SmartItem>(f, "SummaryOfResult").PerformClick();
                TestDb.AnswerMessageBoxes(() => Field<Button>(f, "CmdImport").PerformClick(), DialogResult.Yes);
            }
            finally { f.Close(); }
            // Row 11 holds their sum, 40 + 60 = 100.
            Assert.Equal("100", Con.ExecuteResult("Select nAsReturnAmt from tblarpartsummary where nCodeNo = ? and cRowID = '11.'", V(Code)));
        }

        [Fact]
        public void NewAuditReport_as_per_return_ITC_adjusted_is_the_opening_credit_when_reverse_ITC_exceeds_ITC_earned()
        {
            Con.Execute("Delete from tbltaxpaycredit where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblitcearned where nCodeNo = ?", V(Code));
            Con.Execute("Delete from tblritc where nCodeNo = ?", V(Code));
            // A monthly return (April) with tax paid 500, credit brought forward 100, ITC earned 0
            // and reverse ITC 250.
            Con.Execute("insert into tblreturnperiod (nCodeNo,nReturnID,nReturnPeriod,nPeriod,nFinYear,nDealerType) values (?,0,0,1,'2012',0)", V(Code));
            Con.Execute("insert into tbltaxpaycredit (nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nCrdPre,nPayOther) values (?,'2012',1,0,0,100,500)", V(Code));
            Con.Execute("insert into tblritc (nRecID,nCodeNo,nFinYear,nPeriod,nReturnID,nOfficeID,nInsAmt) values (9901,?,'2012',1,0,0,250)", V(Code));
            FrmAuditReport f = new FrmAuditReport();
            try
            {
                f.Show();
                // This button fills the as-per-return column, column 2, from the return tables.
                Field<Button>(f, "CmdAsReturn").PerformClick();
                // Row 8 shows 100, the credit brought forward. The reverse ITC of 250 is more than
                // the 0 ITC earned, so the row gets no other figure.
                Assert.Equal(100.0, ClsCommon.val(Convert.ToString(Field<DataGridView>(f, "dgvAuditRpt")[2, 8].Value)));
            }
            finally { f.Close(); }
        }

        /// <summary>The verification import of the CST section: one sum per row over the annual period's inter-state sales.</summary>
        [Theory]
        [InlineData("27", 100)]  // E-I + E-II
        [InlineData("10", 1000)] // sales against Form C only
        public void Verification_import_of_the_CST_section_sums_the_annual_interstate_sales(string RowID, double Expected)
        {
            // Fresh seed for each case of the theory, since every case runs in a new instance.
            CstSales();
            ClsAuditReportImport AI = new ClsAuditReportImport();
            AI.GrdType = "VerOfReturnCST1956";
            // GrdType picks the CST section. The import runs on a grid that is not on any form,
            // and only the stored rows are checked.
            TestDb.AnswerMessageBoxes(() => AI.ImportVerfication(new DataGridView()), DialogResult.Yes);
            // Row 27 expects 40 + 60 = 100. Row 10 expects only the 1000 sold against Form C, not
            // the 400 sold without it.
            Assert.Equal(Expected, ClsCommon.val(Con.ExecuteResult("Select nAmount from tblvarification where nCodeNo = ? and cTableID='VerOfReturnCST1956' and cRowID = ?", V(Code, RowID))));
        }

        [Fact]
        public void Verification_import_answered_No_keeps_the_stored_figures()
        {
            CstSales();
            Con.Execute("Delete from tblvarification where nCodeNo = ?", V(Code));
            ClsAuditReportImport AI = new ClsAuditReportImport();
            AI.GrdType = "VerOfReturnCST1956";
            TestDb.AnswerMessageBoxes(() => AI.ImportVerfication(new DataGridView()), DialogResult.No);
            // The table was cleared first, so any row here would have come from an import that was
            // answered No.
            Assert.Equal("0", Con.ExecuteResult("Select count(*) from tblvarification where nCodeNo = ?", V(Code)));
        }

        /// <summary>
        /// The verification grids: every row that carries an ID is an amount row (COL 2) or a
        /// question row (COL 4), open for its observation, and no ID stands twice (they key tblvarification).
        /// </summary>
        [Theory]
        [InlineData("VerOfReturn1956")]
        [InlineData("VerOfSale")]
        [InlineData("VerOfPurchase")]
        [InlineData("VerOfPurITC")]
        [InlineData("VerOfPurITCRITC")]
        [InlineData("VerOpeningClocingStock")]
        public void Verification_grid_rows_are_amount_rows_or_question_rows(string Layout)
        {
            DataGridView Grd = new DataGridView();
            // The grid is put on a shown form before the layout method fills it.
            Form Host = new Form();
            Host.Controls.Add(Grd);
            try
            {
                Host.Show();
                ClsAuditReport ClA = new ClsAuditReport();
                // Each layout is a public method of ClsAuditReport named by the case, and it takes
                // the grid to fill.
                typeof(ClsAuditReport).GetMethod(Layout).Invoke(ClA, new object[] { Grd });
                int Ids = 0;
                // The loop starts at row 1, and the distinct count below uses the same rows. Row 0
                // is not checked.
                for (int i = 1; i < Grd.Rows.Count; i++)
                {
                    string ID = Convert.ToString(Grd[4, i].Value);
                    // Convert.ToString gives an empty string for null and DBNull, so rows with no
                    // ID, including the grid's new row, are skipped.
                    if (ID == "") continue;
                    Ids++;
                    string Col = Convert.ToString(Grd[5, i].Value);
                    Assert.True(Col == "2" || Col == "4", Layout + " row " + i);
                    // A question row takes its observation in column 2.
                    if (Col == "4") Assert.False(Grd[2, i].ReadOnly, Layout + " row " + i + " is closed");
                }
                Assert.True(Ids > 0);
                // The number of distinct IDs must equal the number of rows with an ID, so no ID
                // appears twice.
                Assert.Equal(Ids, Enumerable.Range(1, Grd.Rows.Count - 1).Select(i => Convert.ToString(Grd[4, i].Value)).Where(s => s != "").Distinct().Count());
            }
            finally { Host.Close(); }
        }

        [Theory]
        [InlineData("1", true)]
        [InlineData("4", false)]
        public void VerOfReturn1956_row_kinds_follow_Form_XXIII(string RowID, bool IsAmount)
        {
            DataGridView Grd = new DataGridView();
            Form Host = new Form();
            Host.Controls.Add(Grd);
            try
            {
                Host.Show();
                new ClsAuditReport().VerOfReturn1956(Grd);
                // Row must be above 0: a missing ID gives -1, and row 0 is not a row with an ID.
                int Row = RowOfID(Grd, RowID);
                Assert.True(Row > 0);
                Assert.Equal(IsAmount ? "2" : "4", Grd[5, Row].Value);
                // An amount row has its column 3 read-only. A question row leaves column 3 open.
                Assert.Equal(IsAmount, Grd[3, Row].ReadOnly);
            }
            finally { Host.Close(); }
        }
    }
}
