// Stand-in for the outside connection-status controls ConnectQualityView and ConnectStateView
// that ReturnForm24's form declares; no member of them is used, so they are plain controls.
using System.Windows.Forms;

namespace ConnectViews
{
    public class ConnectQualityView : Control
    {
    }

    public class ConnectStateView : Control
    {
    }
}
