// TEMPORARY placeholders until FrmEFiling24 and the Excel stand-in (part efiling), ClsChangeBusi/ClsFormIA/ClsCommon.StartKDKWord (part reports) and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
}

namespace CYLAVIK
{


    internal partial class ClsAuditReport
    {
    }

    public partial class ClsCommon
    {
    }
}

// FrmClientInformation.2.cs and FrmReturnPeriod.3.cs import the Excel interop namespace (the
// efiling part's stand-in) without using it.
namespace Microsoft.Office.Interop.Excel
{
}
