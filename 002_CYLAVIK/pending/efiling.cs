// TEMPORARY placeholders until ClsAuditReport (part audit) lands; delete then.
namespace CYLAVIK
{
    partial class ClsAuditReport
    {
    }
}
