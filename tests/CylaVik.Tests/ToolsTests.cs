/*
 * Exercises the database tools (full and per-client backup and restore, client delete, options,
 * message board and bug report) against a test database. The constructor calls TestDb.Init for
 * every test, because xUnit builds a new instance per test, and CopyClient then copies the demo
 * client (code 1) under a new code. Each test then works in one of two ways: it drives a form by
 * finding its controls by name and clicking buttons, or it calls ClsBackupRestore directly. Clicks
 * that may raise message boxes run inside TestDb.AnswerMessageBoxes, which also returns the texts
 * shown. Results are judged by Snapshot strings, row counts and files, and archives go to fixed
 * temp paths that each test deletes first.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.BackupRestore;
using CYLAVIK.Forms;
using Xunit;

namespace CylaVik.Tests
{
    /// <summary>Tools: backup and restore (whole and per client), client delete, options, message board, bug report.</summary>
    public class ToolsTests
    {
        /// <summary>
        /// Shared by the helpers and assertions; it is opened after TestDb.Init, so it works on the
        /// database that Init prepared.
        /// </summary>
        private readonly DbConnection Con;

        public ToolsTests()
        {
            TestDb.Init();
            Con = new DbConnection();
        }

        /// <summary>
        /// Searches the whole control tree (searchAllChildren true) and casts the first match. A
        /// missing name throws IndexOutOfRangeException and a wrong type throws
        /// InvalidCastException, so a renamed control fails the test here.
        /// </summary>
        private static T Ctl<T>(Form F, string Name) where T : Control
        {
            return (T)F.Controls.Find(Name, true)[0];
        }

        /// <summary>A copy of the demo client (code 1) under Code, in every table that holds clients' rows.</summary>
        private void CopyClient(int Code, string Name)
        {
            // Clearing any earlier row with the target code keeps a reused code from ending up
            // with two rows.
            Con.Execute("delete from tblclientmaster where nCodeNo=?", new object[] { Code });
            // Duplicates the demo client's row, so for a moment two identical rows carry code 1.
            Con.Execute("insert into tblclientmaster select * from tblclientmaster where nCodeNo=1");
            // limit 1 renames and recodes only one of the two identical rows, leaving the demo
            // client in place; for example, Code 2 ends with rows coded 1 and 2.
            Con.Execute("update tblclientmaster set cClientName=?, nCodeNo=? where nCodeNo=1 limit 1", new object[] { Name, Code });
            Con.Execute("delete from tblreturnperiod where nCodeNo=?", new object[] { Code });
            // The same copy-then-recode step for return periods; later tests expect exactly one
            // period row under the new code.
            Con.Execute("insert into tblreturnperiod select * from tblreturnperiod where nCodeNo=1");
            Con.Execute("update tblreturnperiod set nCodeNo=? where nCodeNo=1 limit 1", new object[] { Code });
        }

        private string Snapshot()
        {
            // Joins the client, return period and list row counts with the ordered client codes
            // into one string. For example, 2 clients, 2 periods and 15 list rows give
            // "2/2/15/1,2". Two snapshots differ whenever any of these counts, or the set of
            // codes, changes.
            return Con.ExecuteResult("select concat((select count(*) from tblclientmaster),'/',(select count(*) from tblreturnperiod),'/',(select count(*) from tblListFill),'/',(select group_concat(nCodeNo order by nCodeNo) from tblclientmaster))");
        }

        [Fact]
        public void Full_backup_to_a_UPV_archive_and_restore_give_back_the_same_rows()
        {
            // A second client gives the delete below something to remove, so the snapshot can
            // change and then come back.
            CopyClient(2, "Second Client");
            string Before = Snapshot();
            string Zip = Path.Combine(Path.GetTempPath(), "cylavik_full.UPV");
            // File.Delete does nothing when the file is absent; clearing it first lets File.Exists
            // prove that this run wrote the archive.
            File.Delete(Zip);

            FrmBackupStart Bk = new FrmBackupStart();
            Bk.Show();
            Ctl<TextBox>(Bk, "TxtPath").Text = Zip;
            // Any confirmation the backup raises is answered instead of blocking the click.
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Bk, "CmdOk").PerformClick());
            Assert.True(File.Exists(Zip));

            // Removing client 2 and the Period list rows changes every part of the snapshot that
            // the restore must bring back; NotEqual confirms the change took place.
            new ClsBackupRestore().DeleteClient(Con, "2", new ProgressBar());
            Con.Execute("delete from tblListFill where cType='Period'");
            Assert.NotEqual(Before, Snapshot());

            FrmRestore Rs = new FrmRestore();
            Rs.Show();
            Ctl<TextBox>(Rs, "TxtPath").Text = Zip;
            // Shown holds the texts of the boxes raised by the restore, searched below for the
            // success message.
            var Shown = TestDb.AnswerMessageBoxes(() => Ctl<Button>(Rs, "CmdOk").PerformClick());
            Assert.Equal(Before, Snapshot());
            Assert.Contains(Shown, s => s.Contains("Restore successfully Completed"));
        }

        [Fact]
        public void Custom_backup_and_restore_of_one_client_through_the_client_list()
        {
            CopyClient(3, "Custom Client");
            string Zip = Path.Combine(Path.GetTempPath(), "cylavik_custom.UPV");
            File.Delete(Zip);

            // The archive path goes to the constructor; isBackup selects backing up the ticked
            // clients.
            FrmBKRestoreList Bk = new FrmBKRestoreList(Zip);
            Bk.isBackup = true;
            Bk.Show();
            DataGridView Grid = Ctl<DataGridView>(Bk, "GrdClientList");
            foreach (DataGridViewRow R in Grid.Rows)
                R.Cells[6].Value = Convert.ToString(R.Cells[0].Value) == "3";
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Bk, "CmdOk").PerformClick());
            Assert.True(File.Exists(Zip));

            // Restored while client 3 still stands: DuplicateID 1 keeps it and adds the client under a new code.
            int Clients = Convert.ToInt32(Con.ExecuteResult("select count(*) from tblclientmaster"));
            // Rs is created and shown inside AnswerMessageBoxes so that any box raised while the
            // form loads the archive is answered.
            FrmBKRestoreList Rs = null;
            TestDb.AnswerMessageBoxes(() =>
            {
                Rs = new FrmBKRestoreList(Zip);
                Rs.isBackup = false;
                Rs.DuplicateID = 1;
                Rs.Show();
            });
            Grid = Ctl<DataGridView>(Rs, "GrdClientList");
            // The list read back from the archive holds only the one client that was backed up.
            Assert.Equal(1, Grid.Rows.Count);
            Grid.Rows[0].Cells[6].Value = true;
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Rs, "CmdOk").PerformClick());
            Assert.Equal(Clients + 1, Convert.ToInt32(Con.ExecuteResult("select count(*) from tblclientmaster")));
            string NewCode = Con.ExecuteResult("select max(nCodeNo) from tblclientmaster where cClientName=?", new object[] { "Custom Client" });
            // A code other than 3 shows the client was added under a new code rather than over
            // client 3.
            Assert.NotEqual("3", NewCode);
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=?", new object[] { NewCode }));
            // An empty result from "show databases like" shows the TMPBK working database was
            // dropped after the restore.
            Assert.Equal("", Con.ExecuteResult("show databases like 'TMPBK'"));
        }

        [Fact]
        public void A_full_restore_of_a_selected_clients_backup_keeps_the_master_lists()
        {
            CopyClient(7, "Selected Client");
            string Zip = Path.Combine(Path.GetTempPath(), "cylavik_selected.UPV");
            File.Delete(Zip);
            FrmBKRestoreList Bk = new FrmBKRestoreList(Zip);
            Bk.isBackup = true;
            Bk.Show();
            foreach (DataGridViewRow R in Ctl<DataGridView>(Bk, "GrdClientList").Rows)
                R.Cells[6].Value = Convert.ToString(R.Cells[0].Value) == "7";
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Bk, "CmdOk").PerformClick());
            // The list and commodity master counts are taken before the restore, to prove that the
            // restore of a selected client's archive leaves them unchanged.
            string Lists = Con.ExecuteResult("select concat((select count(*) from tblListFill),'/',(select count(*) from tblcommoditymaster))");

            // The restore replaces the other clients' rows too: the database is put back afterwards.
            string Keep = Path.Combine(Path.GetTempPath(), "cylavik_keep");
            // A full backup into Keep lets the finally block put back the whole database even when
            // an assertion fails.
            new ClsBackupRestore().GetFullBackup(Con, Keep, new ProgressBar());
            try
            {
                FrmRestore Rs = new FrmRestore();
                Rs.Show();
                Ctl<TextBox>(Rs, "TxtPath").Text = Zip;
                TestDb.AnswerMessageBoxes(() => Ctl<Button>(Rs, "CmdOk").PerformClick());
                Assert.Equal(Lists, Con.ExecuteResult("select concat((select count(*) from tblListFill),'/',(select count(*) from tblcommoditymaster))"));
                Assert.Equal("Selected Client", Con.ExecuteResult("select cClientName from tblclientmaster where nCodeNo=7"));
            }
            finally
            {
                // GetFullRestore takes the folder and the list of its files, returning the
                // database to the state saved at the start of the test.
                new ClsBackupRestore().GetFullRestore(Con, Keep, new System.Collections.ArrayList(Directory.GetFiles(Keep)), new ProgressBar());
            }
        }

        [Fact]
        public void Custom_restore_of_a_client_that_stands_already_replaces_its_rows_when_DuplicateID_is_0()
        {
            CopyClient(4, "Replace Client");
            new ClsBackupRestore().DeleteClient(Con, "5", new ProgressBar());
            // TMPBK is a fresh database with the application's tables, used as the target of the
            // custom backup.
            DbConnection Tmp = TempDatabase();
            new ClsBackupRestore().GetCustomBackup(Con, Tmp, "4", new ProgressBar());
            // Renaming after the backup gives the restore a change to undo.
            Con.Execute("update tblclientmaster set cClientName=? where nCodeNo=?", new object[] { "Changed", 4 });
            int Clients = Convert.ToInt32(Con.ExecuteResult("select count(*) from tblclientmaster"));

            // DuplicateID 0 overwrites the standing client 4 instead of adding a copy, so the
            // client count stays the same and the old name returns.
            new ClsBackupRestore().GetCustomRestore(Tmp, Con, "4", 0, new ProgressBar());
            Assert.Equal(Clients, Convert.ToInt32(Con.ExecuteResult("select count(*) from tblclientmaster")));
            Assert.Equal("Replace Client", Con.ExecuteResult("select cClientName from tblclientmaster where nCodeNo=4"));
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=4"));
            // Drops the working database this test created.
            Con.Execute("Drop Database if exists TMPBK");
        }

        /// <summary>
        /// Drops and recreates TMPBK through the default connection, then opens a connection to it
        /// and has clsDataBase.CreatDB build the tables in it.
        /// </summary>
        private static DbConnection TempDatabase()
        {
            DbConnection Con = new DbConnection();
            Con.Execute("Drop Database if exists TMPBK");
            Con.Execute("Create Database TMPBK");
            DbConnection Tmp = new DbConnection("localhost", "TMPBK", "galnelio", "", "3306");
            new CYLAVIK.Classes.clsDataBase().CreatDB(Tmp, false);
            return Tmp;
        }

        [Fact]
        public void DeleteClient_removes_the_clients_rows_from_every_table_and_leaves_the_others()
        {
            CopyClient(6, "Delete Client");
            // The message board is not per client, so this row must survive the delete.
            Con.Execute("insert into tblMsgBoard (cMsgSub,cMsgText,cdate) values (?,?,?)", new object[] { "keep", "keep", "" });
            // Counts everything outside client 6 before the delete; after it, the totals must
            // equal these.
            string Others = Con.ExecuteResult("select concat((select count(*) from tblclientmaster where nCodeNo<>6),'/',(select count(*) from tblreturnperiod where nCodeNo<>6),'/',(select count(*) from tblMsgBoard))");
            new ClsBackupRestore().DeleteClient(Con, "6", new ProgressBar());
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblclientmaster where nCodeNo=6"));
            Assert.Equal("0", Con.ExecuteResult("select count(*) from tblreturnperiod where nCodeNo=6"));
            Assert.Equal(Others, Con.ExecuteResult("select concat((select count(*) from tblclientmaster),'/',(select count(*) from tblreturnperiod),'/',(select count(*) from tblMsgBoard))"));
        }

        [Theory]
        [InlineData(8, 0)]
        [InlineData(10, 2)]
        public void The_automatic_backups_are_pruned_before_a_new_one(int Files, int Deleted)
        {
            string Dir = Path.Combine(Path.GetTempPath(), "cylavik_prune");
            // Starting from an empty folder leaves exactly Files archives in it.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            Directory.CreateDirectory(Dir);
            for (int i = 0; i < Files; i++)
                File.WriteAllText(Path.Combine(Dir, "tmp" + i + ".UPV"), "");
            // ListFiles is a private static method of Program, reached through reflection. With 8
            // files nothing is removed; with 10, two are removed, leaving 8.
            typeof(Program).GetMethod("ListFiles", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Dir, "*.UPV" });
            Assert.Equal(Files - Deleted, Directory.GetFiles(Dir, "*.UPV").Length);
        }

        [Fact]
        public void Options_are_saved_and_read_back()
        {
            frmOption Op = new frmOption();
            Op.Show();
            Ctl<CheckBox>(Op, "ChkAutoCal").Checked = true;
            Ctl<CheckBox>(Op, "ChkPrint").Checked = true;
            Ctl<CheckBox>(Op, "ChkRemind").Checked = false;
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Op, "CmdSave").PerformClick());
            Op.Close();
            // AUTOCAL is stored as "1", while the other two options are stored as the text of a
            // bool, "True" or "False".
            Assert.Equal("1", Con.ExecuteResult("Select cName from tblListFill where cType ='AUTOCAL'"));
            Assert.Equal("True", Con.ExecuteResult("Select cName from tblListFill where cType ='Opt_PRINT'"));
            Assert.Equal("False", Con.ExecuteResult("Select cName from tblListFill where cType ='REMIND'"));

            FrmAutoBackupReminder Rm = new FrmAutoBackupReminder();
            Rm.Show();
            Ctl<CheckBox>(Rm, "ChkNoRemind").Checked = true;
            // Choosing Later with the no-remind box ticked must leave exactly one REMIND row.
            Ctl<Button>(Rm, "CmdLater").PerformClick();
            Assert.Equal("1", Con.ExecuteResult("Select count(*) from tblListFill where cType ='REMIND'"));

            // Reopening the form reads the options back from the table, including the REMIND row
            // written by the reminder form.
            Op = new frmOption();
            Op.Show();
            Assert.True(Ctl<CheckBox>(Op, "ChkAutoCal").Checked);
            Assert.True(Ctl<CheckBox>(Op, "ChkRemind").Checked);
            Op.Close();
        }

        [Fact]
        public void A_message_is_added_to_the_board_and_deleted()
        {
            // Emptying the table fixes how many rows the grid must show.
            Con.Execute("delete from tblMsgBoard");
            FrmMessageBoard Mb = new FrmMessageBoard();
            Mb.Show();
            Ctl<TextBox>(Mb, "TxtSubject").Text = "Return due";
            Ctl<TextBox>(Mb, "TxtMessage").Text = "File April's return by the 20th";
            Ctl<Button>(Mb, "CmdAdd").PerformClick();
            Mb.Close();
            // A second, identical note: Delete removes only the one chosen.
            Con.Execute("insert into tblMsgBoard select * from tblMsgBoard");
            Mb = new FrmMessageBoard();
            Mb.Show();
            DataGridView Grid = Ctl<DataGridView>(Mb, "GrdMsg");
            Assert.Equal(2, Grid.Rows.Count);
            // Column 1 of the grid holds the message text.
            Assert.Equal("File April's return by the 20th", Grid.Rows[0].Cells[1].Value);
            // The current cell picks the row that Delete acts on.
            Grid.CurrentCell = Grid.Rows[0].Cells[0];
            Ctl<Button>(Mb, "CmdDelete").PerformClick();
            Assert.Equal("1", Con.ExecuteResult("select count(*) from tblMsgBoard"));
            Mb.Close();
        }

        [Fact]
        public void A_bug_report_is_written_with_the_selected_client()
        {
            string Dir = Path.Combine(Program.vDataPath, "BugReport");
            // Clearing the folder leaves the new report as the single file that Single() requires.
            if (Directory.Exists(Dir)) Directory.Delete(Dir, true);
            FrmRptBug Bug = new FrmRptBug();
            Bug.Show();
            Ctl<TextBox>(Bug, "TxtReport").Text = "Form XXIV shows no total";
            TestDb.AnswerMessageBoxes(() => Ctl<Button>(Bug, "CmdSave").PerformClick());
            string Text = File.ReadAllText(Directory.GetFiles(Dir).Single());
            Assert.Contains("Form XXIV shows no total", Text);
            // The report must carry Program.nCodeNo, the currently selected client.
            Assert.Contains("Client: " + Program.nCodeNo, Text);
        }
    }
}
