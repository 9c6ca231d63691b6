// Stand-in for the MetroFramework library, written for this project: the Metro form.
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework.Forms
{
    /// <summary>Stored only; this form keeps the window system's frame and shadow.</summary>
    public enum MetroFormShadowType { None, Flat, DropShadow, SystemShadow, AeroShadow }

    /// <summary>
    /// A form in the Metro colours. With DisplayHeader it paints its own header in the client area:
    /// a stripe in the style colour, BackImage and the title. Theme and Style are passed on to all
    /// child controls, also to controls added later.
    /// </summary>
    public class MetroForm : Form, IMetroStyled
    {
        private static readonly Padding HeaderPadding = new Padding(20, 60, 20, 20);
        private static readonly Padding NoHeaderPadding = new Padding(20, 30, 20, 20);

        private MetroThemeStyle _theme;
        private MetroColorStyle _style;
        private MetroStyleManager _manager;
        private bool _displayHeader = true, _closeable = true, _showControls = true;
        private Image _backImage;
        private Padding _backImagePadding;
        private int _backMaxSize = 50;
        private Point _textPadding = new Point(20, 20);

        public MetroForm()
        {
            Padding = HeaderPadding;
            ResizeRedraw = true;
        }

        public MetroThemeStyle Theme
        {
            get => _theme;
            set
            {
                _theme = value;
                Styling.Colour(this, value, false);
                Styling.PassToChildren(this, value, _style);
                Invalidate();
            }
        }

        public MetroColorStyle Style
        {
            get => _style;
            set { _style = value; Styling.PassToChildren(this, MetroThemeStyle.Default, value); Invalidate(); }
        }

        /// <summary>Setting a manager gives its theme and style to the form (and so to its controls) and registers the form with it.</summary>
        public MetroStyleManager StyleManager { get => _manager; set { _manager = value; value?.AddControl(this); } }

        public Image BackImage { get => _backImage; set { _backImage = value; Invalidate(); } }
        public Padding BackImagePadding { get => _backImagePadding; set { _backImagePadding = value; Invalidate(); } }
        /// <summary>The largest width or height BackImage is drawn at.</summary>
        public int BackMaxSize { get => _backMaxSize; set { _backMaxSize = value; Invalidate(); } }
        public Point TextPadding { get => _textPadding; set { _textPadding = value; Invalidate(); } }
        public MetroFormShadowType ShadowType { get; set; }
        public bool Movable { get; set; } = true;
        public bool Resizable { get; set; } = true;

        /// <summary>False hides the window's control box (ControlBox).</summary>
        public bool Closeable { get => _closeable; set { _closeable = value; ControlBox = _closeable && _showControls; } }
        /// <summary>False hides the window's control box (ControlBox).</summary>
        public bool ShowControls { get => _showControls; set { _showControls = value; ControlBox = _closeable && _showControls; } }

        /// <summary>Switching it also switches Padding between (20,60,20,20) and (20,30,20,20) if Padding was the other default.</summary>
        public bool DisplayHeader
        {
            get => _displayHeader;
            set
            {
                if (Padding == (_displayHeader ? HeaderPadding : NoHeaderPadding)) Padding = value ? HeaderPadding : NoHeaderPadding;
                _displayHeader = value;
                Invalidate();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Styling.Pass(e.Control, _theme, _style);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!_displayHeader) return;
            using (var stripe = new SolidBrush(MetroPaint.GetStyleColor(_style)))
                e.Graphics.FillRectangle(stripe, 0, 0, ClientSize.Width, 5);
            if (_backImage != null)
            {
                float scale = Math.Min(1f, (float)_backMaxSize / Math.Max(_backImage.Width, _backImage.Height));
                e.Graphics.DrawImage(_backImage, _backImagePadding.Left, _backImagePadding.Top,
                    _backImage.Width * scale, _backImage.Height * scale);
            }
            TextRenderer.DrawText(e.Graphics, Text, MetroFonts.Title, _textPadding, MetroPaint.ForeColor.Title(_theme));
        }
    }
}
