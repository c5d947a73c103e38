/*
 * Reads the database settings line from config.lan in the parent folder of the startup path,
 * creating the file or appending a default line when none is found. It then creates two databases
 * through DbConnection and stores the data path and the whole line in Program. Callers get false,
 * after an error box, when the line does not split into exactly eight fields.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CYLAVIK.Forms;

namespace CYLAVIK.Classes
{
    class LanSetting
    {
        public bool CheckLanSetting()
        {
            // The chosen settings line; it stays empty until the file is created or a matching
            // line is found.
            string s = "";
            if (!File.Exists(Path.GetDirectoryName(Application.StartupPath) + "/config.lan"))
            {
                // A new file gets a default line whose fourth field is localhost, whose fifth is
                // the startup path and whose eighth is 3306.
                File.WriteAllText(Path.GetDirectoryName(Application.StartupPath) + "/config.lan", "UPVAT,UPVAT,galnelio,localhost," + Application.StartupPath + ",1,,3306" + "\r\n");
                s = "UPVAT,UPVAT,galnelio,localhost," + Application.StartupPath + ",1,,3306";
            }
            else
            {
                string[] str = File.ReadAllLines(Path.GetDirectoryName(Application.StartupPath) + "/config.lan");
                for (int i = 0; i < str.Length; i++)
                {
                    // Lines shorter than five characters are skipped, so Substring(0, 5) below
                    // cannot throw.
                    if (str[i].Length > 4)
                    {
                        // The prefix match ignores case, and the first matching line wins.
                        if (str[i].ToUpper().Substring(0, 5) == "UPVAT")
                        {
                            s = str[i];
                            break;
                        }
                    }
                }

                // When the file exists but has no matching line, the default is appended and used.
                if (s == "")
                {
                    s = "UPVAT,UPVAT,galnelio,localhost," + Application.StartupPath + ",1,,3306";
                    File.AppendAllText(Path.GetDirectoryName(Application.StartupPath) + "/config.lan", "\r\n" + s + "\r\n");
                }

            }

            string[] Con = s.Split(',');



            if (Con.Length != 8)
            {
                MessageBox.Show("Please Check LAN Setting", "CylaVik", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            else
            {
                // Field 3 is passed first and fields 2, 6 and 7 after the literal "mysql"; field 1
                // names the database created next.
                DbConnection Con1 = new DbConnection(Con[3], "mysql", Con[2], Con[6], Con[7]);
                Con1.Execute("Create database if not exists " + Con[1]);
                Con1.Execute("Create database if not exists ZenUtility");
                Program.vDataPath = Con[4];
                Program.LenString = s;
                return true;
            }

        }

    }
}
