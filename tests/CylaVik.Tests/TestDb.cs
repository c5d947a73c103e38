using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CYLAVIK;
using CYLAVIK.Classes;
using CYLAVIK.Forms;
using Xunit;

// The tests share one database and the program's static state (Program.nCodeNo, ...): one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
[assembly: CylaVik.Tests.FinalizeBetweenTests]

namespace CylaVik.Tests
{
    /// <summary>
    /// Mono's finalizer thread deletes the GDI+ fonts of the forms a test is done with (libgdiplus'
    /// GdipDeleteFont) while the test thread makes and draws others, which libgdiplus is not safe
    /// for: now and then the run died of a corrupted heap ("double free or corruption",
    /// "malloc_consolidate(): invalid chunk size"), or hung in Mono's crash report. So the finalizer
    /// thread waits at a gate while a test runs, and finalizes what the test left after it.
    /// </summary>
    public class FinalizeBetweenTests : Xunit.Sdk.BeforeAfterTestAttribute
    {
        private static readonly System.Threading.ManualResetEvent Open = new System.Threading.ManualResetEvent(true);
        private static readonly System.Threading.ManualResetEvent Parked = new System.Threading.ManualResetEvent(false);

        private class Gate
        {
            ~Gate()
            {
                Parked.Set();
                Open.WaitOne();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NewGate()
        {
            new Gate();
        }

        public override void Before(MethodInfo Method)
        {
            Open.Reset();
            Parked.Reset();
            NewGate();
            // Mono scans stacks conservatively: collect until the gate is found unreachable.
            for (int i = 0; i < 100; i++)
            {
                GC.Collect();
                if (Parked.WaitOne(50))
                    break;
            }
        }

        public override void After(MethodInfo Method)
        {
            Open.Set();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }

    /// <summary>
    /// The test database every test uses: its name comes from CYLAVIK_TEST_DB (default
    /// UPVAT_TEST). Init() points Program.LenString and vDataPath at it and at the test output
    /// folder (where CYLAVIK/data is copied), and on the first call of a run drops the
    /// database and builds it again with clsDataBase.CreatDB.
    /// </summary>
    public static class TestDb
    {
        private static bool Created;

        public static string Name
        {
            get { return Environment.GetEnvironmentVariable("CYLAVIK_TEST_DB") ?? "UPVAT_TEST"; }
        }

        public static string DataPath
        {
            get { return Path.GetDirectoryName(new Uri(typeof(TestDb).Assembly.CodeBase).LocalPath); }
        }

        public static void Init()
        {
            Program.vDataPath = DataPath;
            Program.LenString = "UPVAT," + Name + ",galnelio,localhost," + DataPath + ",1,,3306";
            if (Created)
                return;
            DbConnection Con = new DbConnection("localhost", "mysql", "galnelio", "", "3306");
            Con.Execute("Drop database if exists " + Name);
            Con.Execute("Create database " + Name);
            Con.Execute("Create database if not exists ZenUtility");
            Con.releaseConn();
            new clsDataBase().CreatDB();
            Created = true;
        }

        /// <summary>
        /// Runs action; every message box it shows is answered with Answer (OK/Yes by default)
        /// from a timer. Returns the texts of the boxes shown, in order.
        /// </summary>
        public static List<string> AnswerMessageBoxes(Action action, DialogResult Answer = DialogResult.OK)
        {
            List<string> Shown = new List<string>();
            Timer t = new Timer();
            t.Interval = 100;
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !f.Visible)
                        continue;
                    Shown.Add(MessageText(f));
                    DialogResult r = Answer;
                    if (Answer == DialogResult.OK && HasButton(f, "Yes"))
                        r = DialogResult.Yes;
                    f.DialogResult = r;
                }
            };
            t.Start();
            try
            {
                action();
            }
            finally
            {
                t.Stop();
                t.Dispose();
            }
            return Shown;
        }

        private static bool HasButton(Form f, string Text)
        {
            return f.Controls.OfType<Button>().Any(b => b.Text.Replace("&", "") == Text);
        }

        private static string MessageText(Form f)
        {
            string best = "";
            foreach (FieldInfo fi in f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                string v = fi.FieldType == typeof(string) ? fi.GetValue(f) as string : null;
                if (v != null && v != f.Text && v.Length > best.Length)
                    best = v;
            }
            return best;
        }
    }
}
