/*
 * Adds two static double totals, starting at zero, to the partial form class.
 */
using System.Windows.Forms;
using TXTextControl;

namespace CYLAVIK
{
    partial class ClsConFormXXVI
    {
        /// <summary>
        /// Static, so every instance reads and updates one shared value.
        /// </summary>
        public static double TotalPurVAT = 0;
        public static double TotalPurNetVAT = 0;
    }
}
