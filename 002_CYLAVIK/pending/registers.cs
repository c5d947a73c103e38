// TEMPORARY placeholders until FrmDetailofPurReceiptIntolocalarea (part retdetail), FrmDtlCustomerSupplier, FrmCommodityDetail, FrmCommdityMapping (part masters) and ClsAuditReport (part audit) land; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmDtlCustomerSupplier : Form
    {
        public static string vType;
        public FrmDtlCustomerSupplier() { }
        public FrmDtlCustomerSupplier(ComboBox target) { }
    }

    public class FrmCommodityDetail : Form
    {
        public FrmCommodityDetail(ComboBox target) { }
    }

    public class FrmCommdityMapping : Form
    {
    }

    public class FrmDetailofPurReceiptIntolocalarea : Form
    {
        public FrmDetailofPurReceiptIntolocalarea(int nValue) { }
    }
}

namespace CYLAVIK
{
    internal partial class ClsAuditReport
    {
    }
}
