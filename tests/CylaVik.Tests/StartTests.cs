/*
 * Starts the program the way Main does and then clicks every leaf item of the main window's menus,
 * checking that no exception escapes. AnswerDialogs wraps each step: its timer closes modal
 * dialogs while TestDb.AnswerMessageBoxes answers message boxes. ThreadExceptionCatcher collects
 * exceptions that WinForms routes to Application.ThreadException, and Take drains them under the
 * step's label. The constructor, Program.Fm, Program.LenString and config.lan are shared state, so
 * the first test restores what it changes in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Forms;
using Xunit;
using Xunit.Abstractions;

// The start tests build the program's first MDIMain of the test process: under Mono a main window
// shown after other tests' main windows were disposed can fail while it creates its menus.
[assembly: TestCollectionOrderer("CylaVik.Tests.StartTestsFirst", "CylaVik.Tests")]

namespace CylaVik.Tests
{
    public class StartTestsFirst : ITestCollectionOrderer
    {
        public IEnumerable<ITestCollection> OrderTestCollections(IEnumerable<ITestCollection> Collections)
        {
            // OrderBy is stable, so collections whose name contains "StartTests" move to the front
            // and all others keep their order.
            return Collections.OrderBy(c => c.DisplayName.Contains("StartTests") ? 0 : 1);
        }
    }

    /// <summary>The start (Program.Main up to MDIMain) and every item of MDIMain's menus.</summary>
    public class StartTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts from the test database
        /// and the same stored selection.
        /// </summary>
        public StartTests()
        {
            TestDb.Init();
            // The selection a first start finds: the demo client's period that CreatDB makes.
            Microsoft.VisualBasic.Interaction.SaveSetting("UPVAT", "Selection", "Code", "1");
            Microsoft.VisualBasic.Interaction.SaveSetting("UPVAT", "Selection", "FinYear", "2009");
            Microsoft.VisualBasic.Interaction.SaveSetting("UPVAT", "Selection", "Period", "1");
            Microsoft.VisualBasic.Interaction.SaveSetting("UPVAT", "Selection", "ReturnID", "0");
        }

        /// <summary>
        /// Runs Action while a timer answers every modal window: message boxes with OK/Yes, other
        /// dialogs (file dialogs, FrmSelectPeriod, ...) by closing them. Returns the message texts.
        /// </summary>
        private static List<string> AnswerDialogs(Action Action)
        {
            List<string> Shown = new List<string>();
            // With only System.Windows.Forms imported this is the forms timer, which ticks inside
            // the message loop a modal dialog runs, so it reaches dialogs opened during Action.
            Timer T = new Timer { Interval = 150 };
            T.Tick += (s, e) =>
            {
                // The list is copied because closing a form changes OpenForms while it is being
                // enumerated. Message boxes are left to AnswerMessageBoxes, which answers them
                // instead of closing them.
                foreach (Form F in Application.OpenForms.Cast<Form>().ToList())
                    if (F.Visible && F.Modal && !(F is MDIMain) && F.GetType().Name != "MessageBoxForm")
                        F.BeginInvoke(new Action(F.Close));
            };
            T.Start();
            try
            {
                Shown = TestDb.AnswerMessageBoxes(Action);
            }
            finally
            {
                // Stopping in finally keeps the timer from closing forms of later steps when
                // Action throws.
                T.Stop();
                T.Dispose();
            }
            return Shown;
        }

        /// <summary>
        /// Main's steps up to Application.Run, as Main takes them: the splash (config.lan and the
        /// schema), MDIMain, the version and customer checks, then MDIMain shown.
        /// </summary>
        [Fact]
        public void Main_starts_MDIMain_on_the_demo_client_as_the_demo_version()
        {
            // The test clears dbversion, the REMIND rows and customerinfo, then inserts one
            // customer row with 13 values. This lets CheckCustomer find a customer and makes the
            // version check record the project afresh.
            DbConnection Con = new DbConnection();
            Con.Execute("delete from dbversion");
            Con.Execute("delete from tblListFill where cType=?", new object[] { "REMIND" });
            Con.Execute("delete from customerinfo");
            Con.Execute("insert into customerinfo values (?,?,?,?,?,?,?,?,?,?,?,?,?)", new object[] { "Ravi Sharma", "Sharma Tax Consultants", "", "", "", "", "", "", "", "", "", "", "" });
            string Cfg = Path.GetDirectoryName(Application.StartupPath) + "/config.lan";
            // The existing file is kept so finally can put it back, or delete the file if there
            // was none.
            string Saved = File.Exists(Cfg) ? File.ReadAllText(Cfg) : null;
            File.WriteAllText(Cfg, Program.LenString + "\r\n");
            // LenString is blanked, so the assertion that it is not empty holds only if the splash
            // reads config.lan back.
            Program.LenString = "";
            ThreadExceptionCatcher Catcher = new ThreadExceptionCatcher();
            List<string> Shown;
            // Stopped starts true, so the assertion fails unless CheckHighVersion really returns
            // false.
            bool Stopped = true, Customer = false;
            try
            {
                Shown = AnswerDialogs(() =>
                {
                    FrmSplash Splash = new FrmSplash();
                    Program.Fm = new MDIMain();
                    Splash.Close();
                    // Both checks are private static and are reached through reflection. An
                    // exception inside them arrives wrapped in TargetInvocationException.
                    Stopped = (bool)typeof(Program).GetMethod("CheckHighVersion", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { "CylaVik" });
                    Customer = (bool)typeof(Program).GetMethod("CheckCustomer", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Program.Fm.Show();
                });
                Assert.Empty(Catcher.Take("Main"));
                Assert.False(Stopped);
                Assert.True(Customer);
                Assert.NotEqual("", Program.LenString);
                Assert.Equal("Demo Client", Program.Fm.tsClientName.Text);
                Assert.False(Program.IsRegister);
                Assert.Contains(Shown, m => m.Contains("Demo Version"));
                Assert.Equal("1", Con.ExecuteResult("select count(*) from dbversion where Prj_Name=?", new object[] { "CylaVik" }));
            }
            finally
            {
                Catcher.Dispose();
                // Closing goes through AnswerDialogs because closing MDIMain may show message
                // boxes.
                if (Program.Fm != null) AnswerDialogs(() => Program.Fm.Close());
                Program.Fm = null;
                if (Saved == null) File.Delete(Cfg); else File.WriteAllText(Cfg, Saved);
                // Created is already set, so Init only resets LenString and vDataPath and does not
                // rebuild the database.
                TestDb.Init();
            }
        }

        [Fact]
        public void Every_menu_item_of_MDIMain_opens_its_target_without_error()
        {
            List<string> Failed = new List<string>();
            MDIMain Main = null;
            ThreadExceptionCatcher Catcher = new ThreadExceptionCatcher();
            AnswerDialogs(() => { Main = new MDIMain(); Program.Fm = Main; Main.Show(); });
            Assert.Empty(Catcher.Take("MDIMain"));
            // The leaves are listed once, before any click can change the menus.
            foreach (ToolStripMenuItem Item in Leaves(Main.MainMenuStrip.Items).ToList())
            {
                // Exit ends the program; Calculator starts Windows' calc, which is not here.
                if (Item.Text.Replace("&", "") == "Exit" || Item.Text.Replace("&", "").StartsWith("Calculator")) continue;
                try
                {
                    AnswerDialogs(() => Item.PerformClick());
                    // After each item, MDI children and other visible non-modal forms are closed,
                    // so the next item starts with only MDIMain open.
                    AnswerDialogs(() => { foreach (Form F in Main.MdiChildren) F.Close(); foreach (Form F in Application.OpenForms.Cast<Form>().Where(f => f != Main && !f.Modal && f.Visible).ToList()) F.Close(); });
                }
                catch (Exception Ex)
                {
                    // InnerException unwraps exceptions thrown through PerformClick's handlers
                    // when they come wrapped.
                    Failed.Add(Item.Text + ": " + (Ex.InnerException ?? Ex).Message);
                }
                Failed.AddRange(Catcher.Take(Item.Text));
            }
            Catcher.Dispose();
            AnswerDialogs(() => Main.Close());
            Assert.Empty(Failed);
        }

        /// <summary>
        /// Yields menu items with no drop-down items and descends into those that have some. A
        /// non-menu item is skipped, and so is a hidden leaf (neither Available nor Visible). A
        /// hidden parent with children is still searched.
        /// </summary>
        private static IEnumerable<ToolStripMenuItem> Leaves(ToolStripItemCollection Items)
        {
            foreach (ToolStripItem I in Items)
            {
                ToolStripMenuItem M = I as ToolStripMenuItem;
                if (M == null || !M.Available && !M.Visible && M.DropDownItems.Count == 0) continue;
                if (M.DropDownItems.Count == 0) yield return M;
                else foreach (ToolStripMenuItem C in Leaves(M.DropDownItems)) yield return C;
            }
        }

        /// <summary>Collects exceptions WinForms would show in its error dialog while a handler runs.</summary>
        private class ThreadExceptionCatcher : IDisposable
        {
            private readonly List<string> Errors = new List<string>();

            public ThreadExceptionCatcher()
            {
                Application.ThreadException += OnError;
            }

            private void OnError(object sender, System.Threading.ThreadExceptionEventArgs e)
            {
                // Only the first stack line is kept, so each error stays on one line.
                Errors.Add(e.Exception.GetType().Name + ": " + e.Exception.Message + " at " + e.Exception.StackTrace.Split('\n')[0].Trim());
            }

            /// <summary>
            /// Returns the errors gathered since the last Take, each prefixed with Item, and clears
            /// them. A second call with nothing new returns an empty list.
            /// </summary>
            public List<string> Take(string Item)
            {
                List<string> L = Errors.Select(m => Item + ": " + m).ToList();
                Errors.Clear();
                return L;
            }

            public void Dispose()
            {
                // Unsubscribing stops this catcher from swallowing exceptions of later tests.
                Application.ThreadException -= OnError;
            }
        }
    }
}
