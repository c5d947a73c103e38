using System;
using System.Globalization;
using System.Windows.Forms;

namespace CYLAVIK
{
    /// <summary>
    /// The validating input box of the forms: a TextBox that takes only what its TextType allows
    /// (text, whole or real numbers, signed or not, dates, digit strings), keeps numbers within
    /// LimitMin..LimitMax, and shows numbers with two decimals (reals) when focus leaves it.
    /// Change and TextChange are raised whenever the text changes; Load when the box is created.
    /// </summary>
    public class KDKText : TextBox
    {
        private enTextType _TextType = enTextType.typText;
        private double _LimitMax = 99999999999999D;
        private double _LimitMin = -99999999999999D;
        private string _Cleared = "";

        public event EventHandler Change;
        public event EventHandler Load;
        public event KeyPressEventHandler TextChange;

        public enTextType TextType
        {
            get { return _TextType; }
            set { _TextType = value; }
        }

        public double LimitMax
        {
            get { return _LimitMax; }
            set { _LimitMax = value; }
        }

        public double LimitMin
        {
            get { return _LimitMin; }
            set { _LimitMin = value; }
        }

        private bool IsNumber
        {
            get { return _TextType == enTextType.typSingedInt || _TextType == enTextType.typUnsingedInt || _TextType == enTextType.typSingedReal || _TextType == enTextType.typUnsingedReal; }
        }

        private bool IsReal
        {
            get { return _TextType == enTextType.typSingedReal || _TextType == enTextType.typUnsingedReal; }
        }

        /// <summary>
        /// The text in its normal form: numbers as numbers (reals with 2 decimals), dates as dd/MM/yyyy.
        /// The value the designer gives a number box (e.g. "0") is what it reads when cleared.
        /// </summary>
        public string TextValue
        {
            get { return Normal(Text); }
            set
            {
                if (!IsHandleCreated && IsNumber) _Cleared = value;
                Text = value;
            }
        }

        private string Normal(string s)
        {
            if (IsNumber)
            {
                if (s.Trim() == "" || s == _Cleared)
                    return s;
                double d = Math.Max(_LimitMin, Math.Min(_LimitMax, ClsCommon.val(s)));
                return IsReal ? d.ToString("0.00", CultureInfo.InvariantCulture) : Math.Round(d).ToString(CultureInfo.InvariantCulture);
            }
            if (_TextType == enTextType.typDate && s.Trim() != "")
                return ClsCommon.GetDate(s);
            return s;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (!char.IsControl(c))
            {
                switch (_TextType)
                {
                    case enTextType.typSingedInt:
                        e.Handled = !(char.IsDigit(c) || c == '-');
                        break;
                    case enTextType.typUnsingedInt:
                    case enTextType.typIntString:
                        e.Handled = !char.IsDigit(c);
                        break;
                    case enTextType.typSingedReal:
                        e.Handled = !(char.IsDigit(c) || c == '-' || c == '.');
                        break;
                    case enTextType.typUnsingedReal:
                        e.Handled = !(char.IsDigit(c) || c == '.');
                        break;
                    case enTextType.typDate:
                        e.Handled = !(char.IsDigit(c) || c == '/' || c == '-' || c == '.');
                        break;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == "" && _Cleared != "")
            {
                Text = _Cleared;
                SelectAll();
                return;
            }
            base.OnTextChanged(e);
            if (Change != null)
                Change(this, e);
            if (TextChange != null)
                TextChange(this, new KeyPressEventArgs('\0'));
        }

        protected override void OnLeave(EventArgs e)
        {
            string s = Normal(Text);
            if (s != Text)
                Text = s;
            base.OnLeave(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Load != null)
                Load(this, EventArgs.Empty);
        }
    }
}
