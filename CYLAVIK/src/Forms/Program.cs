/*
 * Runs application startup and holds session state and helpers shared by the rest of the program.
 * Main sets the version string, writes a product .ini, registers three DLLs, builds the main form,
 * then runs it only after three checks in order. CheckHighVersion compares the version stored in
 * the database and may back up data or stop. CheckCustomer requires a customer record, and
 * CheckUpdetion installs a pending updater and starts it with arguments read from the database.
 * The static fields nCodeNo, cFinYear, nPeriod and nReturnID are read by CheckLock and
 * CheckLockPeriod, while CalcTax, ConvertData and CheckDataEncode are separate helpers for tax
 * amounts and the client table's encoding flag.
 */
using System;
using System.Data;
using System.Windows.Forms;
using CYLAVIK.BackupRestore;
using System.IO;
using System.Net;
using System.Diagnostics;

namespace CYLAVIK.Forms
{
    static class Program
    {
        /// <summary>
        /// Main calls Application.Run only if this is no longer empty after the startup checks, so
        /// leaving it empty ends the program without showing the main form.
        /// </summary>
        public static string LenString = "";
        public static string cMessageBoxTitle = "CylaVik";
        public static string cPrjTitle = "CylaVik";
        /// <summary>
        /// Passed to the updater in CheckUpdetion and placed in the UpdateArguments string.
        /// </summary>
        public static string SystemID = "";
        public static string vPName = "VATKDK111";
        public static string vLicKey = "";

        /// <summary>
        /// Major.Minor.Revision of the running assembly, set at the start of Main; the Build part
        /// is left out. CreateINI writes it to the .ini.
        /// </summary>
        public static string Ver;

        public static int nOfficeID = 0;
        /// <summary>
        /// Only EnCode gets the initializer; IsRegister starts false. IsRegister decides whether
        /// the updater receives the product name or "Unregister".
        /// </summary>
        public static bool IsRegister, EnCode = true;
        public static string MName;
        /// <summary>
        /// nCodeNo, cFinYear, nPeriod and nReturnID together pick the return that CheckLock and
        /// CheckLockPeriod test, so they must be set before either is called.
        /// </summary>
        public static short nCodeNo;
        public static string cFinYear;
        public static short nPeriod;
        public static short nReturnID;
        public static int nAutoCal = 0;
        /// <summary>
        /// The single main form built in Main and passed to Application.Run.
        /// </summary>
        public static MDIMain Fm;
        public static string cRegisterYear;

        public static short EReturnID = 1, EPeriod = 0;
        /// <summary>
        /// Data folder read by CheckLanVersion and CheckUpdetion to find the shared .ini and the
        /// online updater.
        /// </summary>
        public static string vDataPath="";
        [STAThread]
        static void Main()
        {
            // Sets the license key of the UI component library before any of its controls are
            // created.
            Xceed.SmartUI.Licenser.LicenseKey = "XXXXX-XXXXX-XXXXX-XXXX";
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);


            Ver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor.ToString() + "." + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision.ToString();
            // Writes the .ini next to the executable. CheckUpdetion reads the one under vDataPath
            // instead.
            CreateINI("CylaVik");

            // regsvr32 /s registers each DLL silently, with the path resolved against the working
            // directory. Shell is called with Wait set and a 1 ms timeout, so Main waits at most
            // that long for each to finish.
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + '"' + "kdkwin.dll" + '"', Microsoft.VisualBasic.AppWinStyle.Hide, true, 1);
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + '"' + "xceedben.dll" + '"', Microsoft.VisualBasic.AppWinStyle.Hide, true, 1);
            Microsoft.VisualBasic.Interaction.Shell("regsvr32 /s " + '"' + "winrep.dll" + '"', Microsoft.VisualBasic.AppWinStyle.Hide, true, 1);


            // The splash form is only constructed and then closed once MDIMain has been built; it
            // is never shown by this code.
            FrmSplash s = new FrmSplash(); 
            Fm = new MDIMain();
            s.Close();


            // CheckHighVersion returns true to block startup, so the inverted test lets startup go
            // ahead only when the version check passes.
            if (CheckHighVersion("CylaVik") == false)
            {
                if (CheckCustomer() == true)
                {
                    CheckUpdetion("CylaVik");
                    if (LenString != "")
                        Application.Run(Fm);
                }
            }
        }

        /// <summary>
        /// Returns true only when vDataPath is a UNC path on another machine. A local path, or a
        /// UNC path starting with this host's name or IPv4 address, returns false.
        /// </summary>
        public static bool CheckLanVersion()
        {
            System.Net.IPHostEntry ipEntry;
            string IP = "";
            string HN = "";
            string ND = Program.vDataPath.ToUpper();
            ipEntry = Dns.GetHostEntry(Dns.GetHostName());
            HN = @"\\" + ipEntry.HostName.ToUpper();
            // If there are several IPv4 addresses, IP ends up as the last one, so a share reached
            // through an earlier address of this host still counts as remote.
            foreach (IPAddress ipAddress in ipEntry.AddressList)
            {
                if (ipAddress.AddressFamily.ToString() == "InterNetwork")
                {
                    IP = @"\\" + ipAddress.ToString().ToUpper();
                }
            }
            if (ND.StartsWith(@"\\"))
            {
                if (ND.StartsWith(HN) || ND.StartsWith(IP))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// First installs a pending updater, then, for remote data, offers the online update when
        /// the shared .ini lists a newer version. Last, it starts the local updater if it exists.
        /// </summary>
        static void CheckUpdetion(string ProductName)
        {
            string File1 = System.IO.Directory.GetParent(Application.StartupPath).ToString() + @"\KDK Support\update.TMP";
            string File2 = System.IO.Directory.GetParent(Application.StartupPath).ToString() + @"\KDK Support\update.Exe";
            // A downloaded update.TMP replaces update.Exe and is removed. Any failure, such as the
            // exe being locked, is ignored and the old exe stays.
            if (System.IO.File.Exists(File1) == true)
            {
                try
                {
                    System.IO.File.Copy(File1, File2, true);
                    System.IO.File.Delete(File1);
                }
                catch
                {
                }
            }
            if (CheckLanVersion() == true)
            {
                // The online updater is found in the support folder of vDataPath's parent, not of
                // the startup folder.
                string OLNU = System.IO.Directory.GetParent(Program.vDataPath).ToString() + @"\KDK Support\OLNU.Exe";

                string cnfgPath = (Program.vDataPath + @"\" + ProductName + ".ini");

                if (System.IO.File.Exists(OLNU) == true)
                {
                    int Mnths = 0;
                    string VerV = "";
                    string[] SplitV;

                        // Reads the .ini as a small state machine. Mnths goes 0→1 on "[Product]",
                        // 1→2 on the product line, 2→3 on "[Version]", and the next three-part
                        // dotted line sets it to 4 if it is newer, or 0 otherwise. Lines are split
                        // on '.', so the section headers still match whole.
                        if (System.IO.File.Exists(cnfgPath) == true)
                        {
                            FileStream StrePa = new FileStream(cnfgPath, FileMode.Open, FileAccess.Read, FileShare.Read);
                            StreamReader sR = new StreamReader(StrePa);
                            while (!sR.EndOfStream)
                            {
                                VerV = sR.ReadLine().ToString();
                                SplitV = VerV.Split('.');
                                switch (SplitV[0])
                                {
                                    case "[Product]":
                                        if (Mnths == 0)
                                            Mnths++;
                                        break;
                                    // Matches the literal product name in the case label, not the
                                    // ProductName argument.
                                    case "CylaVik":
                                        if (Mnths == 1)
                                            Mnths++;
                                        break;
                                    case "[Version]":
                                        if (Mnths == 2)
                                            Mnths++;
                                        break;
                                    default:
                                        // Example: with the file holding 3.2.5 and the running
                                        // version 3.2.4, Major and Minor tie and Revision 5 > 4,
                                        // so Mnths becomes 4. With 3.3.0 running, Minor 2 < 3 and
                                        // Mnths falls back to 0.
                                        if (Mnths == 3 && SplitV.Length == 3)
                                        {
                                            if (ClsCommon.val(SplitV[0].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major)
                                                Mnths = 4;
                                            else if (ClsCommon.val(SplitV[0].ToString()) < System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major)
                                                Mnths = 0;
                                            else
                                            {
                                                if (ClsCommon.val(SplitV[1].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor)
                                                    Mnths = 4;
                                                else if (ClsCommon.val(SplitV[1].ToString()) < System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor)
                                                    Mnths = 0;
                                                else
                                                {
                                                    if (ClsCommon.val(SplitV[2].ToString()) > System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision)
                                                        Mnths = 4;
                                                    else
                                                        Mnths = 0;
                                                }
                                            }
                                        }
                                        break;
                                }
                            }
                            // Only the reader is closed. Closing it also closes the FileStream it
                            // wraps.
                            sR.Close();
                        }

                        if (Mnths == 4)
                        {
                            if (MessageBox.Show("Do you want update your product from server ?", ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                            {
                                Process Pr = new Process();
                                Pr.StartInfo.FileName = OLNU;
                                Pr.StartInfo.Arguments = "14";
                                Pr.Start();
                            }
                        }
                }
            }
            // Runs even when no update was offered. The argument string is pipe-separated: startup
            // path, product, SystemID, register state, then the fields from UpdateArguments2.
            if (System.IO.File.Exists(File2) == true)
            {
                Process P = new Process();
                P.StartInfo.FileName = File2;
                P.StartInfo.Arguments = Application.StartupPath + "|" + ProductName + "|" + SystemID + "|" + (IsRegister ? ProductName : "Unregister") + UpdateArguments2(ProductName);
                P.Start();
            }
        }

        /// <summary>
        /// Builds a pipe-separated string from the first row of tblVATDBUserInfo: a fixed code,
        /// SystemID, user name, name, contact number, four empty fields and the license key. With
        /// no row it returns "".
        /// </summary>
        public static string UpdateArguments()
        {
            DbConnection dbCon = new DbConnection();
            DataTable db = new DataTable();
            string St = "";
            db = dbCon.Execute("Select cName, cContactNo , cUserName, cSystemID,cLicKey  from tblVATDBUserInfo ", "tblVATDBUserInfo");
            if (db.Rows.Count > 0)
            {
                St = "VATKDK107|" + SystemID + "|" + db.Rows[0]["cUserName"].ToString() + "|" + db.Rows[0]["cName"].ToString() + "|" + db.Rows[0]["cContactNo"].ToString() +
                    "||||" + db.Rows[0]["cLicKey"].ToString();
            }
            return St;
        }
        /// <summary>
        /// Returns the user fields for this product followed by the client count and thirteen
        /// customer fields, each led by '|'. With no user row for the product it returns seven bare
        /// pipes, and the count and customer parts are dropped.
        /// </summary>
        static string UpdateArguments2(string ProdName)
        {
            DbConnection dbCon = new DbConnection();
            string PA = "";
            string CA = "";
            string CU = "";
            string DI = "";
            DataTable db = dbCon.Execute("Select COUNT(*) as Cnt from tblClientMaster ", "tblClientMaster");
            if (db.Rows.Count > 0)
            {
                // The trailing "||" adds two empty fields between the count and the customer
                // fields.
                CA = db.Rows[0]["Cnt"].ToString() + "||";
            }


            db = dbCon.Execute("Select person_name, comp_name , rphone1, rphone2,mobile,email,oname,ophone,address,city,state,dname,dcontactno  from customerinfo ", "customerinfo");
            if (db.Rows.Count > 0)
            {
                CU = db.Rows[0]["person_name"].ToString() + "|" + db.Rows[0]["comp_name"].ToString() + "|" + db.Rows[0]["rphone1"].ToString() + "|" + db.Rows[0]["rphone2"].ToString() + "|" +
                    db.Rows[0]["mobile"].ToString() + "|" + db.Rows[0]["email"].ToString() + "|" + db.Rows[0]["oname"].ToString() + "|" +
                     db.Rows[0]["ophone"].ToString() + "|" + db.Rows[0]["address"].ToString() + "|" + db.Rows[0]["city"].ToString() + "|" + db.Rows[0]["state"].ToString() + "|" +  
                    db.Rows[0]["dname"].ToString() + "|" + db.Rows[0]["dcontactno"].ToString();
            }
            else
            {
                // Twelve pipes keep the thirteen customer fields in place, as empty values, when
                // no customer row exists.
                CU = "||||||||||||";
            }
            DI = "|||||||";
            db = dbCon.Execute("Select cUserName,cContactNo,cName   from tblVATDBUserInfo where cProdName = '" + ProdName + "' ", "tblVATDBUserInfo");
            if (db.Rows.Count > 0)
            {
                DI = "|" + db.Rows[0]["cUserName"].ToString() + "|" + db.Rows[0]["cContactNo"].ToString() + "|" + db.Rows[0]["cName"].ToString() + "|" +
                    CA + CU;
            }
            PA = DI;
            return PA;
        }
        /// <summary>
        /// Returns false only when customerinfo is still empty after the user has been shown the
        /// modal customer form. If a row already exists, the form is skipped.
        /// </summary>
        private static bool CheckCustomer()
        {
            bool v = true;
            DataTable DT = new DataTable();
            DbConnection dbCon = new DbConnection();
            DT = dbCon.Execute("select count(*) as Cnt from customerinfo", "customerinfo");
            if (Convert.ToInt16(DT.Rows[0]["Cnt"]) == 0)
            {
                FrmCustomerInfo FM = new FrmCustomerInfo();
                FM.ShowDialog();
                // Counts again after the dialog closes, because closing it does not by itself mean
                // a row was saved.
                DT = dbCon.Execute("select count(*) as Cnt from customerinfo", "customerinfo");
                if (Convert.ToInt16(DT.Rows[0]["Cnt"]) == 0)
                    v = false;
                else
                    v = true;
            }
            return v;
        }
        /// <summary>
        /// Returns true to stop startup. A stored Major above the running one always stops it. A
        /// higher Minor or Revision stops it only if the user answers No. A lower stored version
        /// triggers a backup first. When startup continues, What's New is shown and the row is set
        /// to the running version.
        /// </summary>
        private static bool CheckHighVersion(string ProductName)
        {
            DbConnection dbCon = new DbConnection();
            DataTable db = new DataTable();

            long Mj = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Major;
            long Mn = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Minor;
            long Rv = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.Revision;

            db = dbCon.Execute("SELECT * from dbVersion where Prj_Name='" + ProductName + "'", "DbVersion");
            if (db.Rows.Count > 0)
            {
                // Stored version fields are read as text and parsed, so a non-numeric value in the
                // row throws here.
                if (Convert.ToInt32(db.Rows[0]["Major"].ToString()) > Mj)
                {
                    MessageBox.Show("Last Version used: " + db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + Mj + "." + Mn + "." + Rv + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nPlease update your product and try again!!!", "Version Conflict", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return true;
                }
                else if (Convert.ToInt32(db.Rows[0]["Major"].ToString()) == Mj)
                {
                    if (Convert.ToInt32(db.Rows[0]["Minor"].ToString()) > Mn)
                    {
                        if (MessageBox.Show("Last Version used: " + db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + Mj + "." + Mn + "." + Rv + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nDo you want continue..?", "Version Conflict", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return true;
                    }
                    else if (Convert.ToInt32(db.Rows[0]["Minor"].ToString()) == Mn)
                    {
                        if (Convert.ToInt32(db.Rows[0]["Revision"].ToString()) > Rv)
                        {
                            if (MessageBox.Show("Last Version used: " + db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString() + "\nCurrent Version : " + Mj + "." + Mn + "." + Rv + "\n\nWARNING : \nYou have already used higher version of  this Product.\nKindly continue with same or higher version otherwise your database may be damaged.\n\nDo you want continue..?", "Version Conflict", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                                return true;
                        }
                        else if (Convert.ToInt32(db.Rows[0]["Revision"].ToString()) < Rv)
                        {
                            // A non-empty version string makes GetBackup skip its five-day limit,
                            // so an upgrade always produces a backup.
                            GetBackup(db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString());
                        }
                    }
                    else
                    {
                        GetBackup(db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString());
                    }
                }
                else
                {
                    GetBackup(db.Rows[0]["Major"].ToString() + "." + db.Rows[0]["Minor"].ToString() + "." + db.Rows[0]["Revision"].ToString());
                }
                // Runs for equal versions too, and after the user chose to continue with a newer
                // stored version. That stored version is then overwritten with the running one.
                MDIMain MF = new MDIMain();
                MF.WhatsNew();
                dbCon.Execute("update dbversion set Major='" + Mj + "',Minor='" + Mn + "',revision='" + Rv + "' where Prj_name='" + ProductName + "'");
            }
            else
            {
                // First run against this database: the version is recorded, and no backup or
                // What's New is shown.
                dbCon.Execute("insert into dbversion (Prj_name,Major,Minor,revision) values('" + ProductName + "','" + Mj + "','" + Mn + "','" + Rv + "')");
            }
            return false;
        }
        /// <summary>
        /// Writes four CRLF-separated lines, "[Product]", the name, "[Version]" and Ver, in the
        /// layout CheckUpdetion parses, replacing any earlier file.
        /// </summary>
        private static void CreateINI(string ProductName)
        {
            string ConfigString = "[Product]" + '\r' + '\n';
            ConfigString += ProductName + '\r' + '\n';
            ConfigString += "[Version]" + '\r' + '\n';
            ConfigString += Ver;
            System.IO.File.WriteAllText(Application.StartupPath + "\\" + ProductName + ".ini", ConfigString);
        }
        /// <summary>
        /// Takes a full backup and zips it into a .UPV file in the parent of the System folder. An
        /// empty Version means an automatic backup, limited to one per five days.
        /// </summary>
        public static void GetBackup(string Version)
        {
            string DirStm;
            if (Version == "")
            {
                // With no saved date, the default is today, so the check returns at once. Example:
                // a saved date two days ago is later than five days ago, so it returns; one six
                // days ago goes ahead. The saved text is parsed with the current culture.
                if (Convert.ToDateTime(Microsoft.VisualBasic.Interaction.GetSetting("UPVAT", "Auto", "Date", DateTime.Now.Date.ToString("dd/MMM/yy"))) > DateTime.Now.Date.AddDays(-5).Date)
                    return;
            }
            // The date is saved before the backup is tried, so a failed backup still resets the
            // five-day window.
            Microsoft.VisualBasic.Interaction.SaveSetting("UPVAT", "Auto", "Date", DateTime.Now.Date.ToString("dd/MMM/yy"));
            DirStm = System.IO.Directory.GetParent(Environment.GetFolderPath(Environment.SpecialFolder.System)).ToString();
            // Prunes older .UPV files before the new one is added.
            ListFiles(DirStm, "*.UPV");
            ClsBackupRestore CBR = new ClsBackupRestore();
            // The temp folder is emptied before and after, so the zip holds only this backup.
            CBR.DeleteFiles("C:/UPVATtemp", "*.*");
            if (System.IO.Directory.Exists("C:/UPVATtemp") == false) System.IO.Directory.CreateDirectory("C:/UPVATtemp");
            ProgressBar PR = new ProgressBar();
            PR.Enabled = false;
            Label LB = new Label();
            if (CBR.GetFullBackup("C:/UPVATtemp", PR) == true)
            {
                ClsZip Cz = new ClsZip();
                // The file name is "tmp" plus yyMMdd plus hhmmss, and hh is the 12-hour clock. The
                // ProgressBar and Label are never shown and exist only to fill the parameters.
                Cz.ZipFiles("C:/UPVATtemp", DirStm + "\\tmp" + DateTime.Now.Date.ToString("yyMMdd") + DateTime.Now.ToString("hhmmss") + ".UPV", "", "*.*", PR, LB);
            }
            CBR.DeleteFiles("C:/UPVATtemp", "*.*");
        }
        /// <summary>
        /// Deletes files matching the pattern in the order GetFiles returns them. Example: with 10
        /// files Cnt starts at 3, the first two are deleted and Cnt reaches 0 on the third, leaving
        /// 8. With 8 or fewer files nothing is deleted.
        /// </summary>
        private static void ListFiles(string Dir, string pattern)
        {
            int Cnt = 0;
            System.Collections.ArrayList al = new System.Collections.ArrayList();
            string[] dirs = System.IO.Directory.GetFiles(Dir, @pattern);
            foreach (string file in dirs)
            {
                try
                {
                    al.Add(file);
                }
                catch (Exception exc)
                {
                }
            }
            Cnt = al.Count - 7;
            foreach (string FName in al)
            {
                Cnt--;
                if (Cnt <= 0)
                    break;
                System.IO.File.Delete(FName);
            }
        }
        
        public static bool CheckLock()
        {
            CYLAVIK.DbConnection dbCon = new CYLAVIK.DbConnection();
            // ifnull gives 0 when no return is recorded for this code, year and period, so every
            // nReturnID is then allowed.
            short AllowReturnId = Convert.ToInt16(dbCon.ExecuteResult("select ifnull(max(nReturnID),0) from tblreturnperiod where ncodeNo=" + nCodeNo + " and nFinYear='" + cFinYear + "' and nPeriod=" + nPeriod + ""));
            // Example: if return 2 exists for the period, editing return 1 is refused, while 2 or
            // higher passes.
            if (nReturnID < AllowReturnId)
            {
                MessageBox.Show("Selected Return Type/Period is not Editable, Please check your period and try again.", "Save", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Any cFinYear above the cutoff year returns true and any year below returns false. In the
        /// cutoff year, periods 11–12 and 16 upward return true, while 1–10 and 13–15 return false.
        /// cFinYear must parse as a short, or Convert throws.
        /// </summary>
        public static bool CheckLockPeriod()
        {
            if (Convert.ToInt16(cFinYear) > 2009)
            {
                return true;
            }
            else if (Convert.ToInt16(cFinYear) == 2009)
            {
                if (nPeriod <= 12)
                {
                    if (nPeriod <= 10)
                        return false;
                    else
                        return true;
                }
                else
                {
                    if (nPeriod <= 16)
                    {
                        if (nPeriod <= 15)
                            return false;
                        else
                            return true;
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }

        }
        /// <summary>
        /// nWTaxInc 0 treats nAmt as excluding tax and 1 as including it; any other value gives 0.
        /// Example: rates 4 and 1 on an inclusive 105 give 5.00 for both, or 4.00 for the first
        /// rate alone, since 105*4/105 = 4.
        /// </summary>
        public static Double CalcTax(double nRate, double nRate2, double nAmt, int nWTaxInc, bool RetrunBothSum)
        {
            if (nWTaxInc == 0)
            {
                if (RetrunBothSum)
                    return Math.Round((double)(nAmt * (nRate + nRate2) / 100), 2);
                else
                    return Math.Round((double)(nAmt * (nRate) / 100), 2);
            }
            else if (nWTaxInc == 1)
            {
                // The divisor uses both rates even when only nRate's share is returned, because
                // the amount includes both taxes.
                if (RetrunBothSum)
                    return Math.Round((double)(nAmt * (nRate + nRate2) / (100 + nRate + nRate2)), 2);
                else
                    return Math.Round((double)(nAmt * (nRate) / (100 + nRate + nRate2)), 2);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Single-rate form. Example: rate 5 on an exclusive 100 gives 5.00, and on an inclusive
        /// 105 gives 105*5/105 = 5.00. Math.Round rounds halves to even by default.
        /// </summary>
        public static Double CalcTax(double nRate, double nAmt, int nWTaxInc)
        {
            if (nWTaxInc == 0)
            {
                return Math.Round((double)(nRate * nAmt / 100), 2);
            }
            else if (nWTaxInc == 1)
            {
                return Math.Round((double)(nRate * nAmt / (100 + nRate)), 2);
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Rewrites every column of tblClientMaster, except NCODENO, in all rows using the SQL
        /// expression from ClsSecurity.GFF when IsEncode is set, or GFS otherwise. It then records
        /// the new state in the 'ENC' row of tblListfill and always returns true.
        /// </summary>
        public static bool ConvertData(bool IsEncode)
        {
            DbConnection dbCon = new DbConnection();
            DataTable ds = new DataTable();
            // Only the column list of this result is used; its rows are ignored.
            ds = dbCon.Execute("select * from tblClientMaster where nCodeNo=-0", "CM");
            for (int i = 0; i < ds.Columns.Count; i++)
            {
                switch (ds.Columns[i].Caption.ToUpper())
                {
                    case "NCODENO":
                        continue;
                    default:
                        break;
                }
                if (IsEncode)
                    dbCon.Execute("update tblClientMaster set `" + ds.Columns[i].Caption + "`=" + ClsSecurity.GFF(ds.Columns[i].Caption, ""));
                else
                    dbCon.Execute("update tblClientMaster set `" + ds.Columns[i].Caption + "`=" + ClsSecurity.GFS(ds.Columns[i].Caption, ""));
            }

            // Deleting before inserting keeps exactly one 'ENC' row.
            dbCon.Execute("Delete From tblListfill  where cType='ENC'");
            if (IsEncode)
                dbCon.Execute("Insert into tblListfill (cType,nID,cName) values ('ENC','0','1')");
            else
                dbCon.Execute("Insert into tblListfill (cType,nID,cName) values ('ENC','0','0')");
            return true;
        }
        /// <summary>
        /// Returns whether client data is marked as encoded ('1' in the 'ENC' row). If the row is
        /// missing, it creates one: '0' when tblClientMaster is empty, '1' when it has rows, and
        /// returns the matching value.
        /// </summary>
        public static bool CheckDataEncode()
        {
            DbConnection dbCon = new DbConnection();
            if (dbCon.ExecuteResult("Select count(*) from tblClientMaster") == "0")
            {
                if (dbCon.ExecuteResult("Select count(*) from tblListfill where cType='ENC'") == "0")
                {
                    dbCon.Execute("Insert into tblListfill (cType,nID,cName) values ('ENC','0','0')");
                    return false;
                }
                else
                {
                    if (dbCon.ExecuteResult("Select cName from tblListfill where cType='ENC'") == "1")
                        return true;
                    else
                        return false;
                }
            }
            else
            {
                if (dbCon.ExecuteResult("Select count(*) from tblListfill where cType='ENC'") == "0")
                {
                    dbCon.Execute("Insert into tblListfill (cType,nID,cName) values ('ENC','0','1')");
                    return true;
                }
                else
                {
                    if (dbCon.ExecuteResult("Select cName from tblListfill where cType='ENC'") == "1")
                        return true;
                    else
                        return false;
                }
            }
        }
    }
}
