/*
 * Asks the user for a single value in a small fixed dialog built entirely in code: a prompt label,
 * a KDKText entry box and OK and Cancel buttons. Show creates a new box and sets the entry box's
 * TextType before the box opens. It then shows the box modally. On OK it returns the entry box's
 * normalized TextValue with spaces trimmed; any other close returns an empty string. The using
 * block disposes the form after the value has been read.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// A small modal box asking for one value. InputBox.Show(type) returns the typed value, or ""
    /// when the box is cancelled.
    /// </summary>
    public class InputBox : Form
    {
        private Label lblPrompt;
        private KDKText txtValue;
        private Button cmdOk;
        private Button cmdCancel;

        public InputBox()
        {
            lblPrompt = new Label();
            txtValue = new KDKText();
            cmdOk = new Button();
            cmdCancel = new Button();
            lblPrompt.Location = new Point(12, 12);
            lblPrompt.Size = new Size(300, 18);
            lblPrompt.Text = "Enter Name";
            txtValue.Location = new Point(12, 34);
            txtValue.Size = new Size(300, 22);
            txtValue.MaxLength = 75;
            cmdOk.Location = new Point(156, 66);
            cmdOk.Size = new Size(75, 25);
            cmdOk.Text = "&OK";
            // Giving each button a DialogResult makes a click close the modal form, and that
            // result is what ShowDialog returns to Show.
            cmdOk.DialogResult = DialogResult.OK;
            cmdCancel.Location = new Point(237, 66);
            cmdCancel.Size = new Size(75, 25);
            cmdCancel.Text = "&Cancel";
            cmdCancel.DialogResult = DialogResult.Cancel;
            // Enter acts as OK and Escape acts as Cancel.
            AcceptButton = cmdOk;
            CancelButton = cmdCancel;
            ClientSize = new Size(324, 103);
            Controls.AddRange(new Control[] { lblPrompt, txtValue, cmdOk, cmdCancel });
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "CylaVik";
        }

        public static string Show(enTextType TextType)
        {
            using (InputBox ib = new InputBox())
            {
                ib.txtValue.TextType = TextType;
                if (ib.ShowDialog() == DialogResult.OK)
                    return ib.txtValue.TextValue.Trim();
                return "";
            }
        }
    }
}
