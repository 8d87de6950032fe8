/*
 * Builds an IPv4 entry field from four borderless three-character text boxes separated by dot
 * labels, all placed by hand in OnLayout. Each key press is filtered per octet: only digits that
 * keep the value at or below 255 get in, and a typed dot jumps to the next box instead of being
 * inserted. Filling an octet to three characters also moves focus on, but only while the box has
 * focus, so assigning Text from code leaves focus alone. AutoHeight pins the height to the text
 * box's preferred height for the current font.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace GarviRen.Controls.Network
{
    /// <summary>
    /// An IPv4 address box: four octet text boxes with dots between them. Text is the octets
    /// joined by dots, "..." when all are empty, so an incomplete address fails IPAddress.Parse.
    /// </summary>
    public class IPAddressControl : UserControl
    {
        private readonly TextBox[] _octets = { new TextBox(), new TextBox(), new TextBox(), new TextBox() };
        private readonly Label[] _dots = { new Label(), new Label(), new Label() };
        private bool _autoHeight;

        #region Initialize

        public IPAddressControl()
        {
            for (var i = 0; i < _octets.Length; i++)
            {
                _octets[i].BorderStyle  = BorderStyle.None;
                _octets[i].MaxLength    = 3;
                _octets[i].TextAlign    = HorizontalAlignment.Center;
                _octets[i].TabIndex     = i;
                _octets[i].KeyPress     += OnOctetKeyPress;
                _octets[i].TextChanged  += OnOctetTextChanged;

                Controls.Add(_octets[i]);
            }

            foreach (var dot in _dots)
            {
                dot.Text        = ".";
                dot.TextAlign   = System.Drawing.ContentAlignment.MiddleCenter;

                Controls.Add(dot);
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// true: Tab moves between the four octets; false: Tab leaves the control.
        /// </summary>
        public bool AllowInternalTab {
            // Octet 0 is left out of the loop, so it keeps its tab stop and Tab can still reach
            // the control; the getter reads octet 1, which the setter updates together with octets
            // 2 and 3.
            get { return _octets[1].TabStop; }
            set {
                for (var i = 1; i < _octets.Length; i++)
                {
                    _octets[i].TabStop = value;
                }
            }
        }

        /// <summary>
        /// true: the control's height follows its font.
        /// </summary>
        public bool AutoHeight {
            get { return _autoHeight; }
            set {
                _autoHeight = value;
                // Re-runs SetBoundsCore with the current bounds so the new setting takes effect at
                // once.
                SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Height);
            }
        }

        public bool ReadOnly {
            get { return _octets[0].ReadOnly; }
            set {
                foreach (var octet in _octets)
                {
                    octet.ReadOnly = value;
                }
            }
        }

        public override string Text {
            get { return string.Join(".", _octets.Select(x => x.Text)); }
            set {
                // Null counts as empty; pieces past the fourth are ignored and missing ones clear
                // their box, so "10.0" gives 10, 0, empty, empty. Pieces go in as given, without
                // the digit and 255 checks that key presses get.
                var parts = (value ?? string.Empty).Split('.');

                for (var i = 0; i < _octets.Length; i++)
                {
                    _octets[i].Text = (i < parts.Length) ? parts[i] : string.Empty;
                }
            }
        }

        #endregion

        #region Layout

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (_autoHeight)
            {
                // Any requested height is replaced by the text box's preferred height plus the
                // control's border (non-client) height, e.g. 20 + 4 = 24.
                height = _octets[0].PreferredHeight + (Height - ClientSize.Height);
            }

            base.SetBoundsCore(x, y, width, height, specified);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            SetBoundsCore(Left, Top, Width, Height, BoundsSpecified.Height);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);

            var dotWidth = TextRenderer.MeasureText(".", Font).Width;
            // Each dot gets its measured width and the rest is split evenly: 130 px wide with 10
            // px dots gives 25 px octets at x = 0, 35, 70, 105 and dots at 25, 60, 95; a remainder
            // from the division stays blank at the right.
            var octetWidth = (ClientSize.Width - dotWidth * _dots.Length) / _octets.Length;
            var top = (ClientSize.Height - _octets[0].Height) / 2;

            for (var i = 0; i < _octets.Length; i++)
            {
                _octets[i].SetBounds(i * (octetWidth + dotWidth), top, octetWidth, _octets[i].Height);

                if (i < _dots.Length)
                {
                    _dots[i].SetBounds(_octets[i].Right, 0, dotWidth, ClientSize.Height);
                }
            }
        }

        #endregion

        #region Octet Input

        private void OnOctetKeyPress(object sender, KeyPressEventArgs e)
        {
            var octet = (TextBox)sender;

            if (e.KeyChar == '.')
            {
                // The dot is swallowed and moves to the next octet even when this one is not full.
                e.Handled = true;
                MoveNext(octet);
                return;
            }

            if (char.IsControl(e.KeyChar))
            {
                return;
            }

            // Digits only, and the octet with this digit in place must stay within 255.
            var text = octet.Text.Remove(octet.SelectionStart, octet.SelectionLength)
                                 .Insert(octet.SelectionStart, e.KeyChar.ToString());

            // The text is built as it would be after the key, replacing any selection. With "25"
            // and the caret at the end, '5' gives 255 and is let through but '6' gives 256 and is
            // dropped. int.Parse runs only once the digit test has passed.
            e.Handled = e.KeyChar < '0' || e.KeyChar > '9' || int.Parse(text) > 255;
        }

        private void OnOctetTextChanged(object sender, EventArgs e)
        {
            var octet = (TextBox)sender;

            // A full octet typed by the user moves on; Text set from code does not.
            if (octet.Focused && octet.Text.Length == octet.MaxLength)
            {
                MoveNext(octet);
            }
        }

        private void MoveNext(TextBox octet)
        {
            // For the last octet next is 4, so focus stays put; SelectAll makes the next digit
            // replace the old value.
            var next = Array.IndexOf(_octets, octet) + 1;

            if (next < _octets.Length)
            {
                _octets[next].Focus();
                _octets[next].SelectAll();
            }
        }

        #endregion
    }
}
