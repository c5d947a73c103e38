// TEMPORARY placeholders until MDIMain (part start), FrmCustomerInfo (part masters) land; delete then.
using System.Collections;
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class MDIMain : Form
    {
        public ToolStripStatusLabel tsClientName = new ToolStripStatusLabel();
        public ToolStripStatusLabel tsFYear = new ToolStripStatusLabel();
        public ToolStripStatusLabel tsPeriod = new ToolStripStatusLabel();
        public ToolStripStatusLabel tsDealerType = new ToolStripStatusLabel();
        public ToolStripStatusLabel tsRegistration = new ToolStripStatusLabel();
        public StatusStrip statusStrip1 = new StatusStrip();
        public void WhatsNew() { }
        public void CheckRegistration() { }
    }

}

