// Stand-in for KDKWIN.ClsInfo / ClsInfoClass, the maker's COM licence and information component.
// The licence server is not here: CheckKey, ShowRegistration and ShowRenewFeature always refuse
// (the first '|' field of the answer is never "True"), so the program runs as its demo version.
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace KDKWIN
{
    // Interop pattern: the interface names its class, so `new KDKWIN.ClsInfo()` builds a ClsInfoClass.
    [ComImport, Guid("6C1F0A52-3D7E-4B8A-9E21-5A0C7D4B2E11"), CoClass(typeof(ClsInfoClass))]
    public interface ClsInfo
    {
        string CheckKey(string key, string systemId, ref string product);
        string ShowRegistration(string product, string systemId, string args);
        string ShowRenewFeature(string product, string systemId, string args, ref string productName, ref string licKey);
        void Df(ref string file, ref string fname, ref string dir, ref string key);
        void ShowWhatNew(string note);
        void ShowAboutUs(string product, string args, string version, bool isRegister);
    }

    public class ClsInfoClass : ClsInfo
    {
        const string Refused = "False|Not registered";

        public string CheckKey(string key, string systemId, ref string product)
        {
            return Refused;
        }

        public string ShowRegistration(string product, string systemId, string args)
        {
            MessageBox.Show("Registration of " + product + " is not available here.", product);
            return Refused;
        }

        public string ShowRenewFeature(string product, string systemId, string args, ref string productName, ref string licKey)
        {
            MessageBox.Show("Renewal of " + product + " is not available here.", product);
            return Refused;
        }

        // Puts the support file where the caller loads it from: dir + fname (dir ends in a backslash).
        // The file is copied as it stands; nothing is decoded.
        public void Df(ref string file, ref string fname, ref string dir, ref string key)
        {
            if (!dir.EndsWith("\\") && !dir.EndsWith("/"))
                dir += "\\";
            File.Copy(file, dir + fname, true);
        }

        // The release text is long: a fixed-size window with a scrolling read-only box and OK.
        public void ShowWhatNew(string note)
        {
            using (Form f = new Form())
            {
                TextBox t = new TextBox();
                Button ok = new Button();
                f.Text = "What's New";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterScreen;
                f.Width = 616;
                f.Height = 480;
                t.Multiline = true;
                t.ReadOnly = true;
                t.ScrollBars = ScrollBars.Vertical;
                t.SetBounds(8, 8, 584, 392);
                t.Text = note;
                ok.Text = "OK";
                ok.DialogResult = DialogResult.OK;
                ok.SetBounds(262, 408, 75, 25);
                f.Controls.Add(t);
                f.Controls.Add(ok);
                f.AcceptButton = ok;
                f.ActiveControl = ok;
                f.ShowDialog();
            }
        }

        public void ShowAboutUs(string product, string args, string version, bool isRegister)
        {
            MessageBox.Show(product + System.Environment.NewLine + "Version " + version + System.Environment.NewLine
                + (isRegister ? "Registered" : "Demo version (not registered)"), "About " + product);
        }
    }
}
