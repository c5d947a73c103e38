// TEMPORARY placeholders until FrmEFiling24 and the Excel stand-in (part efiling), ClsChangeBusi/ClsFormIA/ClsCommon.StartKDKWord (part reports) and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmEFiling24 : Form
    {
        public RadioButton rdbOnlineReg, rdbForm7;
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

    public partial class ClsCommon
    {
        public static KDKWord.KDKWord StartKDKWord() { return null; }
        public static KDKWord.KDKWord StartKDKWord(string cPath) { return null; }
    }
}

// FrmClientInformation.2.cs and FrmReturnPeriod.3.cs import the Excel interop namespace (the
// efiling part's stand-in) without using it.
namespace Microsoft.Office.Interop.Excel
{
}
