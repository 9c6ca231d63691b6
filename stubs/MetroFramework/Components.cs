// Stand-in for the MetroFramework library, written for this project: the style manager, the
// style extender and the internal helper that passes a theme down a tree of controls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using MetroFramework.Components;
using MetroFramework.Drawing;

namespace MetroFramework
{
    /// <summary>Implemented by every Metro control and form of this library.</summary>
    internal interface IMetroStyled
    {
        MetroThemeStyle Theme { get; set; }
        MetroColorStyle Style { get; set; }
    }

    internal static class Styling
    {
        /// <summary>
        /// Gives a theme and style (Default = leave as is) to a control: a Metro control takes them and
        /// passes them on to its own children; another control is coloured if a MetroStyleExtender
        /// marked it, and passes them on to its children.
        /// </summary>
        internal static void Pass(Control c, MetroThemeStyle theme, MetroColorStyle style)
        {
            if (c is IMetroStyled m)
            {
                if (theme != MetroThemeStyle.Default) m.Theme = theme;
                if (style != MetroColorStyle.Default) m.Style = style;
                return;
            }
            var extender = MetroStyleExtender.For(c);
            if (extender != null) Colour(c, extender.Theme != MetroThemeStyle.Default ? extender.Theme : theme, false);
            PassToChildren(c, theme, style);
        }

        internal static void PassToChildren(Control parent, MetroThemeStyle theme, MetroColorStyle style)
        {
            if (theme == MetroThemeStyle.Default && style == MetroColorStyle.Default) return;
            foreach (Control child in parent.Controls) Pass(child, theme, style);
        }

        /// <summary>Sets BackColor (form or field colour) and ForeColor for a theme; Default changes nothing.</summary>
        internal static void Colour(Control c, MetroThemeStyle theme, bool field)
        {
            if (theme == MetroThemeStyle.Default) return;
            c.BackColor = field ? MetroPaint.BackColor.Field(theme) : MetroPaint.BackColor.Form(theme);
            c.ForeColor = MetroPaint.ForeColor.Text(theme);
        }
    }
}

namespace MetroFramework.Components
{
    /// <summary>
    /// Holds a theme and style and gives them to its Owner and to every control added with
    /// AddControl (and to their children), now and whenever Theme or Style changes.
    /// </summary>
    public class MetroStyleManager : Component, ISupportInitialize
    {
        private readonly List<Control> _controls = new List<Control>();
        private MetroThemeStyle _theme;
        private MetroColorStyle _style;
        private ContainerControl _owner;
        private bool _initializing;

        public MetroStyleManager() { }
        public MetroStyleManager(IContainer container) { container?.Add(this); }

        public MetroThemeStyle Theme { get => _theme; set { _theme = value; Update(); } }
        public MetroColorStyle Style { get => _style; set { _style = value; Update(); } }
        public ContainerControl Owner { get => _owner; set { _owner = value; Update(); } }

        public void AddControl(Control control)
        {
            if (control == null) return;
            Forget();
            if (!_controls.Contains(control)) _controls.Add(control);
            if (!_initializing) Styling.Pass(control, _theme, _style);
        }

        private void Update()
        {
            if (_initializing) return;
            if (_owner != null) Styling.Pass(_owner, _theme, _style);
            Forget();
            foreach (var c in _controls.ToArray()) Styling.Pass(c, _theme, _style);
        }

        /// <summary>Drops controls that were disposed or taken out of their parent (e.g. a list rebuilt with Controls.Clear()).</summary>
        private void Forget() => _controls.RemoveAll(c => c.IsDisposed || (c.Parent == null && !(c is Form)));

        void ISupportInitialize.BeginInit() => _initializing = true;
        void ISupportInitialize.EndInit() { _initializing = false; Update(); }
    }

    /// <summary>
    /// Gives the Metro colours to plain Windows Forms controls marked with SetApplyMetroTheme: its
    /// own Theme when that is set, otherwise the theme a form or manager passes down.
    /// </summary>
    [ProvideProperty("ApplyMetroTheme", typeof(Control))]
    public class MetroStyleExtender : Component, IExtenderProvider
    {
        private static readonly ConditionalWeakTable<Control, MetroStyleExtender> Marked = new ConditionalWeakTable<Control, MetroStyleExtender>();
        private readonly List<Control> _controls = new List<Control>();
        private MetroThemeStyle _theme;

        public MetroStyleExtender(IContainer container) { container?.Add(this); }

        public MetroThemeStyle Theme
        {
            get => _theme;
            set { _theme = value; foreach (var c in _controls) Styling.Colour(c, value, false); }
        }

        public bool CanExtend(object target) => target is Control && !(target is IMetroStyled);

        public bool GetApplyMetroTheme(Control control) => Marked.TryGetValue(control, out _);

        public void SetApplyMetroTheme(Control control, bool value)
        {
            Marked.Remove(control);
            _controls.Remove(control);
            if (!value) return;
            Marked.Add(control, this);
            _controls.Add(control);
            Styling.Colour(control, _theme, false);
        }

        /// <summary>The extender that marked a control, or null.</summary>
        internal static MetroStyleExtender For(Control c) => Marked.TryGetValue(c, out var e) ? e : null;
    }
}
