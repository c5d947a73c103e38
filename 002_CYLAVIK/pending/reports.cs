// TEMPORARY placeholders until FrmLetterHeadMaster (part masters) lands; delete then.
namespace CYLAVIK.Forms
{
    public partial class FrmLetterHeadMaster : System.Windows.Forms.Form
    {
    }
}
