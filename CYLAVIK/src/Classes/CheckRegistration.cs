/*
 * Decides whether the application runs licensed or as a demo, and keeps the license key in step
 * across three places: table tblVATDBUserInfo, a per-user setting written through
 * Interaction.SaveSetting, and shared static fields on Forms.Program. ISRegistration tries the key
 * from the table first, then the saved setting, then, for data on another machine's share, the
 * table's stored key and system ID; the first "True" reply from CheckKey sets IsRegister and
 * cRegisterYear. The RegSoft overloads open a registration or renewal dialog seeded by
 * UpdateArguments and, on success, rewrite the table and the setting. Every reply is
 * pipe-separated with "True" in field 0.
 */
#region Using
using System;
using System.Linq;
using System.Windows.Forms;
using KDKWIN;
using System.Data;
using System.Net;

using Microsoft.VisualBasic;
#endregion

namespace CYLAVIK.Classes
{
    class CheckRegistration
    {

        public static bool nlpZen = false;
        /// <summary>
        /// Returns the active license key, or "Demo Version" when no step validates. IsRegister is
        /// never cleared here, so a true value left by an earlier call skips every fallback and
        /// simply returns the current vLicKey.
        /// </summary>
        public string ISRegistration()
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            ClsInfo ObjInfo = new ClsInfoClass();
           
            dt = Con.Execute("Select * from  tblVATDBUserInfo Where cProdName ='Zen UP VAT'", "tblVATDBUserInfo");

            if (dt.Rows.Count > 0)
            {
                Forms.Program.vLicKey = dt.Rows[0]["cLicKey"].ToString();
                if (Forms.Program.vLicKey != "")
                {
                    // CheckKey validates the key against this machine's SystemID and may update
                    // vPName through the ref argument; field 1 of a "True" reply is stored as
                    // cRegisterYear.
                    string Returns = ObjInfo.CheckKey(Forms.Program.vLicKey, Forms.Program.SystemID, ref Forms.Program.vPName).ToString();
                    if (Returns != "")
                    {
                        string[] result = Returns.Split('|');

                        if (result[0] == "True")
                        {
                            Forms.Program.cRegisterYear = result[1];
                            Forms.Program.IsRegister = true;
                            // Mirrors the validated key into the saved setting, so the second step
                            // can still find it later if the table row is lost.
                            Interaction.SaveSetting("KDK Software\\Zen UP VAT", "Registration", "RegKey", Forms.Program.vLicKey);
                        }
                    }
                }
            }

            if (Forms.Program.IsRegister == false)
            {
                // The setting defaults to an empty string when it was never saved, and CheckKey is
                // still called with that empty key here.
                Forms.Program.vLicKey = Interaction.GetSetting("KDK Software\\Zen UP VAT", "Registration", "RegKey", "");
                string Returns = ObjInfo.CheckKey(Forms.Program.vLicKey, Forms.Program.SystemID, ref Forms.Program.vPName).ToString();
                if (Returns != "")
                {
                    string[] result = Returns.Split('|');

                    if (result[0] == "True")
                    {
                        Forms.Program.IsRegister = true;
                        Forms.Program.cRegisterYear = result[1];
                        string aa = "";

                        // Deletes every row, not only this product's, so after the insert the
                        // table holds exactly one row, with cLicKeyNew left empty.
                        Con.Execute("Delete From  tblVATDBUserInfo");

                        aa = "Insert Into tblVATDBUserInfo (cProdName,cSystemID,cLicKey,cLicKeyNew) Values('Zen UP VAT','" + SqlText(Forms.Program.SystemID) + "','" + SqlText(Forms.Program.vLicKey) + "','')";
                        Con.Execute(aa);
                    }
                }
            }

            if (Forms.Program.IsRegister == false)
            {
                // Finds an IPv4 address ("InterNetwork") of this machine; when several exist, the
                // last one listed wins, and host stays empty if there is none.
                string host = "";
                IPHostEntry heserver = Dns.GetHostEntry(Dns.GetHostName());
                foreach (IPAddress curAddress in heserver.AddressList)
                {
                    if (curAddress.AddressFamily.ToString() == "InterNetwork")
                    {
                        host = curAddress.ToString();
                    }
                }

                // Runs only for a UNC data path whose text does not contain a backslash followed
                // by this IP. The check is textual, so a share named by host name rather than IP
                // is treated as another machine's data.
                if (Forms.Program.vDataPath.StartsWith("\\"))
                {
                    if (!Forms.Program.vDataPath.Contains("\\" + host))
                    {
                        DataTable dtCheckRegistration = new DataTable();
                        dtCheckRegistration = Con.Execute("select * from tblVATDBUserInfo", "tblVATDBUserInfo");
                        if (dtCheckRegistration.Rows.Count > 0)
                        {
                            // Checks against the system ID stored in the table instead of this
                            // machine's, so a registration made on the computer holding the data
                            // is accepted here; nothing is written back to the table or the
                            // setting.
                            string Returns = ObjInfo.CheckKey(Convert.ToString(dtCheckRegistration.Rows[0]["cLicKey"]), Convert.ToString(dtCheckRegistration.Rows[0]["cSystemID"]), ref Forms.Program.vPName).ToString();
                            if (Returns != "")
                            {
                                string[] result = Returns.Split('|');

                                if (result[0] == "True")
                                {
                                    Forms.Program.IsRegister = true;
                                    Forms.Program.cRegisterYear = result[1];
                                    Forms.Program.vLicKey= Convert.ToString(dtCheckRegistration.Rows[0]["cLicKey"]);
                                    return Forms.Program.vLicKey;
                                }
                            }


                        }
                    }
                }

            }
            
            if (Forms.Program.IsRegister == true)
            {
               
                return Forms.Program.vLicKey;
            }
            else
            {                
                return "Demo Version";
            }

        }

        /// <summary>
        /// Shows the registration dialog and, on a "True" reply, stores reply fields 1 (year), 6
        /// (key), 8 (cName), 9 (cUserName) and 10 (cContactNo), replaces the table row, saves the
        /// key setting, then calls CheckRegistration on Fm. The connection is released whether or
        /// not registration succeeded.
        /// </summary>
        public void RegSoft()
        {
            ClsInfo ObjInfo = new ClsInfoClass();

            DbConnection Con = new DbConnection();
            string Returns = "";
            string bb = "";
            string cc = "";
            string KeyNo = "";
           

            bb = UpdateArguments();
            if (bb == "")
            {
              // Fallback argument string used when the table has no row, keeping the leading field
              // and leaving all later fields empty.
              bb = "VATKDK111|||||||||||||";
            }

            Returns = ObjInfo.ShowRegistration("Zen UP VAT", Forms.Program.SystemID, bb );
            if (Returns != "") //If Registered Successfully
            {
                string[] result = Returns.Split('|');

                if (result[0] == "True")
                {

                    Forms.Program.Fm.tsRegistration.Visible = false;
                    Forms.Program.cRegisterYear = result[1];
                    string aa = result[9];
                    string bName = result[8];
                    string cLicKEYNEW = result[10];

                    Forms.Program.IsRegister = true;
                    KeyNo = result[6];

                    Interaction.SaveSetting("KDK Software\\Zen UP VAT", "Registration", "RegKey", result[6]);

                    Con.Execute("Delete From  tblVATDBUserInfo");

                    cc = "Insert Into tblVATDBUserInfo (cProdName,cSystemID,cName,cUserName,cContactNo,cLicKey,cLicKeyNew) Values('Zen UP VAT','" + SqlText(Forms.Program.SystemID) + "','" + SqlText(bName) + "','" + SqlText(aa) + "','" + SqlText(cLicKEYNEW) + "','" + SqlText(KeyNo) + "','')";
                    Con.Execute(cc);
                    Forms.Program.Fm.CheckRegistration();
                }
            }

            Con.releaseConn();
        }

        /// <summary>
        /// Same flow as RegSoft() but through ShowRenewFeature. vPName and vLicKey are passed as
        /// local copies, so any change the dialog makes through the ref parameters stays in the
        /// locals and does not reach Forms.Program.
        /// </summary>
        public void RegSoft(bool ShowNewRenew)
        {
            ClsInfo ObjInfo = new ClsInfoClass();

            DbConnection Con = new DbConnection();
            string Returns = "";
            string bb = "";
            string cc = "";
            string KeyNo = "";

            bb = UpdateArguments();
            if (bb == "")
            {
                bb = "VATKDK111|||||||||||||";
            }
            string Pname = Forms.Program.vPName;
            string vLicKeyNo = Forms.Program.vLicKey;
            Returns = ObjInfo.ShowRenewFeature("Zen UP VAT", Forms.Program.SystemID, bb, ref Pname, ref vLicKeyNo );
            if (Returns != "") //If Registered Successfully
            {
                string[] result = Returns.Split('|');

                if (result[0] == "True")
                {

                    Forms.Program.Fm.tsRegistration.Visible = false;
                    Forms.Program.cRegisterYear = result[1];
                    string aa = result[9];
                    string bName = result[8];
                    string cLicKEYNEW = result[10];
                    Forms.Program.IsRegister = true;
                    KeyNo = result[6];

                    Interaction.SaveSetting("KDK Software\\Zen UP VAT", "Registration", "RegKey", result[6]);

                    Con.Execute("Delete From  tblVATDBUserInfo");

                    cc = "Insert Into tblVATDBUserInfo (cProdName,cSystemID,cName,cUserName,cContactNo,cLicKey,cLicKeyNew) Values('Zen UP VAT','" + SqlText(Forms.Program.SystemID) + "','" + SqlText(bName) + "','" + SqlText(aa) + "','" + SqlText(cLicKEYNEW) + "','" + SqlText(KeyNo) + "','')";
                    Con.Execute(cc);
                    Forms.Program.Fm.CheckRegistration();
                }
            }

            Con.releaseConn();
        }
        /// <summary>
        /// Builds the dialog argument from the first table row only; the fields are, in order, the
        /// fixed tag, SystemID, cUserName, cName, cContactNo, three empty fields, then cLicKey at
        /// index 8. It returns an empty string when the table is empty, which callers replace with
        /// the fallback.
        /// </summary>
        public string UpdateArguments()
        {
            DbConnection Con = new DbConnection();
            DataTable dt = new DataTable();
            string bb = "";


            dt = Con.Execute("Select cName, cContactNo , cUserName, cSystemID,cLicKey  from tblVATDBUserInfo ", "tblVATDBUserInfo");
            if (dt.Rows.Count > 0)
            {
                bb = "VATKDK111|" + Forms.Program.SystemID + "|" + dt.Rows[0]["cUserName"].ToString() + "|" + dt.Rows[0]["cName"].ToString() + "|" + dt.Rows[0]["cContactNo"].ToString() + "||||" + dt.Rows[0]["cLicKey"].ToString();
            }

            return bb;
        }

        /// <summary>
        /// Escapes a value for a single-quoted SQL literal: null becomes empty and each quote is
        /// doubled, so it's becomes it''s.
        /// </summary>
        private static string SqlText(string value)
        {
            return (value ?? "").Replace("'", "''");
        }

        #region Constructor
        public CheckRegistration()
        {

        }
        #endregion
    }
}
