/*
 * Keeps four static integers, shared across every instance of the form and starting at zero.
 */
namespace CYLAVIK.Forms
{
    public partial class FrmDetailOfInterstatePurchase : System.Windows.Forms.Form
    {
        public static int cRecoIDFrom = 0;
        public static int cRecoIDTo = 0;
        public static int cRecoIDE = 0;
        public static int cRecoIDC = 0;
    }
}
