// TEMPORARY placeholders until FrmAddRemark (part masters) lands; delete then.
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public class FrmAddRemark : Form
    {
        public FrmAddRemark(DataGridView DT, string tType) { }
    }
}
