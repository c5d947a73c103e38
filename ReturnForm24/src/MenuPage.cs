/*
 * Exposes the menu form's tab pages, labels, link labels, text boxes, buttons and dialogs as
 * internal virtual properties, each backed by a field named with a leading underscore. For link
 * labels and buttons the setter keeps event wiring bound to whichever control is current: it
 * unhooks the handler from the outgoing control, stores the new reference, then hooks the handler
 * onto the incoming one. Reassigning such a property does not stack a second copy of the handler
 * through this setter, and assigning null leaves the field empty and unsubscribed. Controls with
 * no handler here only have their reference stored.
 */
using System.Windows.Forms;

namespace ReturnForm24
{
    public partial class MenuPage : System.Windows.Forms.Form
    {
        #region Controls

        /// <summary>
        /// Plain pass-through property. Being virtual, a derived form in the same assembly can
        /// override the accessor, and any such override replaces the stored reference logic
        /// entirely.
        /// </summary>
        internal virtual TabControl TabControl1
        {
            get { return _TabControl1; }
            set { _TabControl1 = value; }
        }

        /// <summary>
        /// Plain pass-through with no event wiring, so swapping the page instance needs no cleanup
        /// here.
        /// </summary>
        internal virtual TabPage TabPage1
        {
            get { return _TabPage1; }
            set { _TabPage1 = value; }
        }

        internal virtual TabPage TabPage2
        {
            get { return _TabPage2; }
            set { _TabPage2 = value; }
        }

        /// <summary>
        /// Event-wired property, and the pattern every link label below repeats. Order matters:
        /// unhook old, store, hook new. An override of this virtual setter that skips the base call
        /// also skips the wiring, so LinkLabel14_LinkClicked would no longer run.
        /// </summary>
        internal virtual LinkLabel LinkLabel14
        {
            get { return _LinkLabel14; }
            set
            {
                // On the first assignment the field is still null. The check prevents a
                // NullReferenceException from trying to unhook from nothing.
                if (_LinkLabel14 != null)
                {
                    // Without this, the replaced control's invocation list would still hold a
                    // delegate to this form. Clicks on it would keep running the handler, and the
                    // delegate keeps the form reachable from that control.
                    _LinkLabel14.LinkClicked -= LinkLabel14_LinkClicked;
                }
                // Stored before hooking so that the subscription below targets the new instance
                // and not the old one.
                _LinkLabel14 = value;
                // Assigning null stops here. The old control is already unhooked and nothing new
                // is subscribed, so the link is simply detached from the form's logic.
                if (_LinkLabel14 != null)
                {
                    // Only this line subscribes, so a click on the current LinkLabel14 raises
                    // exactly the handler this setter added.
                    _LinkLabel14.LinkClicked += LinkLabel14_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same unhook, store, hook sequence as LinkLabel14, bound to LinkLabel13_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel13
        {
            get { return _LinkLabel13; }
            set
            {
                if (_LinkLabel13 != null)
                {
                    _LinkLabel13.LinkClicked -= LinkLabel13_LinkClicked;
                }
                _LinkLabel13 = value;
                if (_LinkLabel13 != null)
                {
                    _LinkLabel13.LinkClicked += LinkLabel13_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel12_LinkClicked. The null checks make the first
        /// assignment and assigning null both safe from exceptions.
        /// </summary>
        internal virtual LinkLabel LinkLabel12
        {
            get { return _LinkLabel12; }
            set
            {
                if (_LinkLabel12 != null)
                {
                    _LinkLabel12.LinkClicked -= LinkLabel12_LinkClicked;
                }
                _LinkLabel12 = value;
                if (_LinkLabel12 != null)
                {
                    _LinkLabel12.LinkClicked += LinkLabel12_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel11_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel11
        {
            get { return _LinkLabel11; }
            set
            {
                if (_LinkLabel11 != null)
                {
                    _LinkLabel11.LinkClicked -= LinkLabel11_LinkClicked;
                }
                _LinkLabel11 = value;
                if (_LinkLabel11 != null)
                {
                    _LinkLabel11.LinkClicked += LinkLabel11_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel10_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel10
        {
            get { return _LinkLabel10; }
            set
            {
                if (_LinkLabel10 != null)
                {
                    _LinkLabel10.LinkClicked -= LinkLabel10_LinkClicked;
                }
                _LinkLabel10 = value;
                if (_LinkLabel10 != null)
                {
                    _LinkLabel10.LinkClicked += LinkLabel10_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel9_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel9
        {
            get { return _LinkLabel9; }
            set
            {
                if (_LinkLabel9 != null)
                {
                    _LinkLabel9.LinkClicked -= LinkLabel9_LinkClicked;
                }
                _LinkLabel9 = value;
                if (_LinkLabel9 != null)
                {
                    _LinkLabel9.LinkClicked += LinkLabel9_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel8_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel8
        {
            get { return _LinkLabel8; }
            set
            {
                if (_LinkLabel8 != null)
                {
                    _LinkLabel8.LinkClicked -= LinkLabel8_LinkClicked;
                }
                _LinkLabel8 = value;
                if (_LinkLabel8 != null)
                {
                    _LinkLabel8.LinkClicked += LinkLabel8_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel7_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel7
        {
            get { return _LinkLabel7; }
            set
            {
                if (_LinkLabel7 != null)
                {
                    _LinkLabel7.LinkClicked -= LinkLabel7_LinkClicked;
                }
                _LinkLabel7 = value;
                if (_LinkLabel7 != null)
                {
                    _LinkLabel7.LinkClicked += LinkLabel7_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel5_LinkClicked. Each link label is paired with its own
        /// handler, so renaming one side means renaming both the property's handler reference and
        /// the handler method.
        /// </summary>
        internal virtual LinkLabel LinkLabel5
        {
            get { return _LinkLabel5; }
            set
            {
                if (_LinkLabel5 != null)
                {
                    _LinkLabel5.LinkClicked -= LinkLabel5_LinkClicked;
                }
                _LinkLabel5 = value;
                if (_LinkLabel5 != null)
                {
                    _LinkLabel5.LinkClicked += LinkLabel5_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel4_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel4
        {
            get { return _LinkLabel4; }
            set
            {
                if (_LinkLabel4 != null)
                {
                    _LinkLabel4.LinkClicked -= LinkLabel4_LinkClicked;
                }
                _LinkLabel4 = value;
                if (_LinkLabel4 != null)
                {
                    _LinkLabel4.LinkClicked += LinkLabel4_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel3_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel3
        {
            get { return _LinkLabel3; }
            set
            {
                if (_LinkLabel3 != null)
                {
                    _LinkLabel3.LinkClicked -= LinkLabel3_LinkClicked;
                }
                _LinkLabel3 = value;
                if (_LinkLabel3 != null)
                {
                    _LinkLabel3.LinkClicked += LinkLabel3_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Same sequence, bound to LinkLabel2_LinkClicked.
        /// </summary>
        internal virtual LinkLabel LinkLabel2
        {
            get { return _LinkLabel2; }
            set
            {
                if (_LinkLabel2 != null)
                {
                    _LinkLabel2.LinkClicked -= LinkLabel2_LinkClicked;
                }
                _LinkLabel2 = value;
                if (_LinkLabel2 != null)
                {
                    _LinkLabel2.LinkClicked += LinkLabel2_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Display-only label with no handler, so its setter just stores the reference.
        /// </summary>
        internal virtual Label Label14
        {
            get { return _Label14; }
            set { _Label14 = value; }
        }

        internal virtual Label Label13
        {
            get { return _Label13; }
            set { _Label13 = value; }
        }

        /// <summary>
        /// Follows the link label wiring pattern despite the different naming style, with
        /// TaxDtlP_LinkClicked as its handler.
        /// </summary>
        internal virtual LinkLabel TaxDtlP
        {
            get { return _TaxDtlP; }
            set
            {
                if (_TaxDtlP != null)
                {
                    _TaxDtlP.LinkClicked -= TaxDtlP_LinkClicked;
                }
                _TaxDtlP = value;
                if (_TaxDtlP != null)
                {
                    _TaxDtlP.LinkClicked += TaxDtlP_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Plain stored label reference.
        /// </summary>
        internal virtual Label Label12
        {
            get { return _Label12; }
            set { _Label12 = value; }
        }

        /// <summary>
        /// Wired to lnkVatNonVat_LinkClicked through the same unhook, store, hook order.
        /// </summary>
        internal virtual LinkLabel lnkVatNonVat
        {
            get { return _lnkVatNonVat; }
            set
            {
                if (_lnkVatNonVat != null)
                {
                    _lnkVatNonVat.LinkClicked -= lnkVatNonVat_LinkClicked;
                }
                _lnkVatNonVat = value;
                if (_lnkVatNonVat != null)
                {
                    _lnkVatNonVat.LinkClicked += lnkVatNonVat_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkTaxDtlS_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkTaxDtlS
        {
            get { return _lnkTaxDtlS; }
            set
            {
                if (_lnkTaxDtlS != null)
                {
                    _lnkTaxDtlS.LinkClicked -= lnkTaxDtlS_LinkClicked;
                }
                _lnkTaxDtlS = value;
                if (_lnkTaxDtlS != null)
                {
                    _lnkTaxDtlS.LinkClicked += lnkTaxDtlS_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkBankDtl_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkBankDtl
        {
            get { return _lnkBankDtl; }
            set
            {
                if (_lnkBankDtl != null)
                {
                    _lnkBankDtl.LinkClicked -= lnkBankDtl_LinkClicked;
                }
                _lnkBankDtl = value;
                if (_lnkBankDtl != null)
                {
                    _lnkBankDtl.LinkClicked += lnkBankDtl_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkAnnxA_LinkClicked. The A, A1 and A2 links each have a separate handler, so
        /// none shares a subscription with the others.
        /// </summary>
        internal virtual LinkLabel lnkAnnxA
        {
            get { return _lnkAnnxA; }
            set
            {
                if (_lnkAnnxA != null)
                {
                    _lnkAnnxA.LinkClicked -= lnkAnnxA_LinkClicked;
                }
                _lnkAnnxA = value;
                if (_lnkAnnxA != null)
                {
                    _lnkAnnxA.LinkClicked += lnkAnnxA_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkAnnxA1_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkAnnxA1
        {
            get { return _lnkAnnxA1; }
            set
            {
                if (_lnkAnnxA1 != null)
                {
                    _lnkAnnxA1.LinkClicked -= lnkAnnxA1_LinkClicked;
                }
                _lnkAnnxA1 = value;
                if (_lnkAnnxA1 != null)
                {
                    _lnkAnnxA1.LinkClicked += lnkAnnxA1_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkAnnxA2_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkAnnxA2
        {
            get { return _lnkAnnxA2; }
            set
            {
                if (_lnkAnnxA2 != null)
                {
                    _lnkAnnxA2.LinkClicked -= lnkAnnxA2_LinkClicked;
                }
                _lnkAnnxA2 = value;
                if (_lnkAnnxA2 != null)
                {
                    _lnkAnnxA2.LinkClicked += lnkAnnxA2_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkAnnxB_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkAnnxB
        {
            get { return _lnkAnnxB; }
            set
            {
                if (_lnkAnnxB != null)
                {
                    _lnkAnnxB.LinkClicked -= lnkAnnxB_LinkClicked;
                }
                _lnkAnnxB = value;
                if (_lnkAnnxB != null)
                {
                    _lnkAnnxB.LinkClicked += lnkAnnxB_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkAnnxB1_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkAnnxB1
        {
            get { return _lnkAnnxB1; }
            set
            {
                if (_lnkAnnxB1 != null)
                {
                    _lnkAnnxB1.LinkClicked -= lnkAnnxB1_LinkClicked;
                }
                _lnkAnnxB1 = value;
                if (_lnkAnnxB1 != null)
                {
                    _lnkAnnxB1.LinkClicked += lnkAnnxB1_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkcommAgent_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkcommAgent
        {
            get { return _lnkcommAgent; }
            set
            {
                if (_lnkcommAgent != null)
                {
                    _lnkcommAgent.LinkClicked -= lnkcommAgent_LinkClicked;
                }
                _lnkcommAgent = value;
                if (_lnkcommAgent != null)
                {
                    _lnkcommAgent.LinkClicked += lnkcommAgent_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to lnkMainform_LinkClicked through the same sequence.
        /// </summary>
        internal virtual LinkLabel lnkMainform
        {
            get { return _lnkMainform; }
            set
            {
                if (_lnkMainform != null)
                {
                    _lnkMainform.LinkClicked -= lnkMainform_LinkClicked;
                }
                _lnkMainform = value;
                if (_lnkMainform != null)
                {
                    _lnkMainform.LinkClicked += lnkMainform_LinkClicked;
                }
            }
        }

        /// <summary>
        /// Wired to LinkLabel1_LinkClicked. This is the last link label in the region.
        /// </summary>
        internal virtual LinkLabel LinkLabel1
        {
            get { return _LinkLabel1; }
            set
            {
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked -= LinkLabel1_LinkClicked;
                }
                _LinkLabel1 = value;
                if (_LinkLabel1 != null)
                {
                    _LinkLabel1.LinkClicked += LinkLabel1_LinkClicked;
                }
            }
        }

        /// <summary>
        /// The plain label properties from here to Label2 only store and return their field, with
        /// no event subscriptions to maintain.
        /// </summary>
        internal virtual Label Label7
        {
            get { return _Label7; }
            set { _Label7 = value; }
        }

        internal virtual Label Label6
        {
            get { return _Label6; }
            set { _Label6 = value; }
        }

        internal virtual Label Label5
        {
            get { return _Label5; }
            set { _Label5 = value; }
        }

        internal virtual Label Label4
        {
            get { return _Label4; }
            set { _Label4 = value; }
        }

        internal virtual Label Label3
        {
            get { return _Label3; }
            set { _Label3 = value; }
        }

        internal virtual Label Label11
        {
            get { return _Label11; }
            set { _Label11 = value; }
        }

        internal virtual Label Label10
        {
            get { return _Label10; }
            set { _Label10 = value; }
        }

        internal virtual Label Label9
        {
            get { return _Label9; }
            set { _Label9 = value; }
        }

        internal virtual Label Label8
        {
            get { return _Label8; }
            set { _Label8 = value; }
        }

        internal virtual Label Label2
        {
            get { return _Label2; }
            set { _Label2 = value; }
        }

        /// <summary>
        /// No TextChanged or similar subscription is made here, so reading this box's text stays
        /// with whatever code accesses the property.
        /// </summary>
        internal virtual TextBox TextBox1
        {
            get { return _TextBox1; }
            set { _TextBox1 = value; }
        }

        internal virtual Label Label1
        {
            get { return _Label1; }
            set { _Label1 = value; }
        }

        /// <summary>
        /// Holds a component rather than a visible control. It is stored the same way, and opening
        /// the dialog stays with the code that uses it.
        /// </summary>
        internal virtual OpenFileDialog OpenFileDialog1
        {
            get { return _OpenFileDialog1; }
            set { _OpenFileDialog1 = value; }
        }

        /// <summary>
        /// Plain stored label reference.
        /// </summary>
        internal virtual Label Label15
        {
            get { return _Label15; }
            set { _Label15 = value; }
        }

        /// <summary>
        /// Same wiring pattern as the link labels, but on the Click event. Button1_Click runs only
        /// for the instance currently held in the field.
        /// </summary>
        internal virtual Button Button1
        {
            get { return _Button1; }
            set
            {
                if (_Button1 != null)
                {
                    _Button1.Click -= Button1_Click;
                }
                _Button1 = value;
                if (_Button1 != null)
                {
                    _Button1.Click += Button1_Click;
                }
            }
        }

        /// <summary>
        /// Plain stored label reference with no events.
        /// </summary>
        internal virtual Label lblPwd
        {
            get { return _lblPwd; }
            set { _lblPwd = value; }
        }

        /// <summary>
        /// Stored without any event hook, so edits to the box trigger nothing from this property.
        /// </summary>
        internal virtual TextBox txtPwd
        {
            get { return _txtPwd; }
            set { _txtPwd = value; }
        }

        /// <summary>
        /// Plain stored label reference.
        /// </summary>
        internal virtual Label Label16
        {
            get { return _Label16; }
            set { _Label16 = value; }
        }

        /// <summary>
        /// Click-wired like Button1. Replacing the button unhooks btnBrowse_Click from the old
        /// instance before hooking it to the new one.
        /// </summary>
        internal virtual Button btnBrowse
        {
            get { return _btnBrowse; }
            set
            {
                if (_btnBrowse != null)
                {
                    _btnBrowse.Click -= btnBrowse_Click;
                }
                _btnBrowse = value;
                if (_btnBrowse != null)
                {
                    _btnBrowse.Click += btnBrowse_Click;
                }
            }
        }

        /// <summary>
        /// Plain text box reference with no handlers attached by this setter.
        /// </summary>
        internal virtual TextBox txtXml
        {
            get { return _txtXml; }
            set { _txtXml = value; }
        }

        /// <summary>
        /// Stores a folder-selection dialog component. The name differs from the control type, but
        /// the setter only assigns the field.
        /// </summary>
        internal virtual FolderBrowserDialog OpenFolder
        {
            get { return _OpenFolder; }
            set { _OpenFolder = value; }
        }
        #endregion
    }
}
