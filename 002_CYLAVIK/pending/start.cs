// TEMPORARY placeholders until FrmPartI, FrmApplicableAuditMIS, FrmReturnMIS and FrmAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmPartI : Form { }
    public class FrmApplicableAuditMIS : Form { }
    public class FrmReturnMIS : Form { }
    public class FrmAuditReport : Form { }
}
