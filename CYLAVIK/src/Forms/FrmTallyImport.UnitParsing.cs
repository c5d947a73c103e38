/*
 * Splits a units string into its digits and its letters, with each helper scanning once and
 * keeping matching characters in order.
 */
using System.Windows.Forms;

namespace CYLAVIK.Forms
{
    public partial class FrmTallyImport : Form
    {
        private string FindUnitsNum(string Units)
        {
            string f = "";
            foreach (char c in Units)
            {
                // For example, "12 Nos." yields "12" here and "Nos" from FindUnitsLett, and spaces
                // and punctuation are dropped.
                if (char.IsNumber(c))
                    f += c.ToString();
            }
            return f;
        }

        private string FindUnitsLett(string Units)
        {
            string f = "";
            foreach (char c in Units)
            {
                if (char.IsLetter(c))
                    f += c.ToString();
            }
            return f;
        }
    }
}
