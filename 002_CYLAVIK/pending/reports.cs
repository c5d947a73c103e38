// TEMPORARY placeholders until FrmLetterHeadMaster (part masters) and FrmEFiling24 (part efiling) land; delete then.
namespace CYLAVIK.Forms
{
    public partial class FrmLetterHeadMaster : System.Windows.Forms.Form
    {
    }

    public partial class FrmEFiling24 : System.Windows.Forms.Form
    {
        public System.Windows.Forms.RadioButton rdbOnlineReg = new System.Windows.Forms.RadioButton(), rdbForm7 = new System.Windows.Forms.RadioButton();
        public double VATSaleTOTAL(string WhereString) { return 0; }
        public double NonVATSaleTOTAL(string WhereString) { return 0; }
        public double NETVATPURTOTAL26(string WhereString) { return 0; }
        public double NETNonVATPURTOTAL(string WhereString) { return 0; }
    }
}
