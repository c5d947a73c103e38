// TEMPORARY placeholders until ClsFormAEntryTax, ClsFormCETax, ClsETFormF, ClsFormXIII, ClsCommon.PrintReport (part reports), FrmDtlCustomerSupplier, FrmCommodityDetail, FrmCommdityMapping (part masters), ClsFormNI, ClsFormIA, ClsForm25, ClsForm27, DetailOfDeclarationForm (part reports) and ClsAuditReport (part audit) land; delete then.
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
}

namespace CYLAVIK
{
    public partial class ClsCommon
    {
        public static void PrintReport(DbConnection Con, DataGridView grd, string title, bool clientHeader, bool visibleOnly, bool totals) { }
    }

    class ClsFormNI
    {
        public string FormI(string vType, int Form1N) { return ""; }
        public string FormI(string vType, short nRecID, int Form1N) { return ""; }
    }

    class ClsFormIA
    {
        public string FormI(string vType, short nRecID) { return ""; }
    }

    class ClsForm25
    {
        public string RPTFORM25(string WhereString, int QuarterID) { return ""; }
    }

    class ClsForm27
    {
        public string RPTFORM27(string WhereString) { return ""; }
    }

    class DetailOfDeclarationForm
    {
        public void FormIssued1(DataGridView dataGridView1) { }
        public void FormIssued2(DataGridView dataGridView1) { }
        public void FormC(DataGridView dataGridView1) { }
        public void FormEI(DataGridView dataGridView1) { }
        public void FormF(DataGridView dataGridView1) { }
        public void FormH(DataGridView dataGridView1) { }
        public void FormXXI(DataGridView dataGridView1) { }
        public void FormXXXVIII(DataGridView dataGridView1) { }
    }

    class ClsFormXIII
    {
        public string FormXIII() { return ""; }
    }

    class ClsFormAEntryTax
    {
        public string FormAET(string WhereString) { return ""; }
    }

    class ClsFormCETax
    {
        public string FormCET(string WhereString) { return ""; }
    }

    class ClsETFormF
    {
        public string FormFET(string WhereString) { return ""; }
    }

    internal partial class ClsAuditReport
    {
    }
}
