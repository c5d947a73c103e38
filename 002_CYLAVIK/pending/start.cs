// TEMPORARY placeholders until FrmPartI, FrmApplicableAuditMIS, FrmReturnMIS, FrmAuditReport and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmPartI : Form { }
    public class FrmApplicableAuditMIS : Form { }
    public class FrmReturnMIS : Form { }
    public class FrmAuditReport : Form { }
}

namespace CYLAVIK
{
    internal partial class ClsAuditReport { }
}
