// TEMPORARY placeholders until ClsFormAEntryTax, ClsFormCETax, ClsETFormF, ClsFormXIII, ClsCommon.PrintReport (part reports), FrmDtlCustomerSupplier, FrmCommodityDetail, FrmCommdityMapping (part masters), ClsFormNI, ClsFormIA, ClsForm25, ClsForm27, DetailOfDeclarationForm (part reports) and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{

}

namespace CYLAVIK
{

    internal partial class ClsAuditReport
    {
    }
}
