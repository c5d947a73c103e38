// TEMPORARY placeholders until FrmEFiling24 (part efiling), ClsBackupRestore (part tools), ClsChangeBusi/ClsFormIA (part reports) and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmEFiling24 : Form
    {
        public RadioButton rdbOnlineReg, rdbForm7;
    }
}

namespace CYLAVIK.BackupRestore
{
    public class ClsBackupRestore
    {
        public void DeleteClient(DbConnection con, string codeNo, ProgressBar bar) { }
    }
}

namespace CYLAVIK
{
    class ClsChangeBusi
    {
        public string FormChangeBusi(long nCodeNo) { return ""; }
    }

    class ClsFormIA
    {
        public string FormI(string vType, short nRecID) { return ""; }
    }

    internal partial class ClsAuditReport
    {
    }
}
