// Stand-in for DockPanelSuite's VS2015 dark theme (NuGet package DockPanelSuite.ThemeVS2015), written for this
// project because that package is not served here. It is a plain, own implementation on the public and protected
// API of DockPanelSuite 3.1.1: dark colours, document and tool-window tabs, a caption with a hide button on docked
// tool windows, splitters, a minimal auto-hide strip and window, and minimal drag indicators with no outline.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    /// <summary>A plain dark theme; set it with <c>dockPanel.Theme = new VS2015DarkTheme()</c> before showing any content.</summary>
    public class VS2015DarkTheme : ThemeBase
    {
        internal static readonly Color Back = Color.FromArgb(45, 45, 48);
        internal static readonly Color PaneBack = Color.FromArgb(37, 37, 38);
        internal static readonly Color TabBack = Color.FromArgb(63, 63, 70);
        internal static readonly Color Accent = Color.FromArgb(0, 122, 204);
        internal static readonly Color AccentText = Color.FromArgb(0, 151, 251);
        internal static readonly Color Fore = Color.FromArgb(241, 241, 241);
        internal static readonly Color Dim = Color.FromArgb(170, 170, 170);

        public VS2015DarkTheme()
        {
            ColorPalette = new DockPanelColorPalette(new Palette());
            var f = new Factory();
            Extender.DockPaneCaptionFactory = f;
            Extender.DockPaneStripFactory = f;
            Extender.AutoHideStripFactory = f;
            Extender.AutoHideWindowFactory = f;
            Extender.DockWindowFactory = f;
            Extender.DockPaneSplitterControlFactory = f;
            Extender.WindowSplitterControlFactory = f;
            Extender.DockIndicatorFactory = f;
            Extender.DockOutlineFactory = f;
            Extender.PaneIndicatorFactory = f;
            Extender.PanelIndicatorFactory = f;
        }

        private static int BarHeight(Control c) => Math.Max(c.Font.Height + 8, 22);

        private static StringFormat TextFormat(StringAlignment alignment) => new StringFormat(StringFormatFlags.NoWrap)
        {
            Alignment = alignment, LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter
        };

        private static void FillText(Graphics g, string text, Font font, Color back, Color fore, Rectangle r, StringAlignment alignment)
        {
            using (var brush = new SolidBrush(back)) g.FillRectangle(brush, r);
            using (var brush = new SolidBrush(fore))
            using (var format = TextFormat(alignment))
                g.DrawString(text ?? string.Empty, font, brush, r, format);
        }

        /// <summary>Gives the DockPanel its dark background (ThemeBase.ApplyTo copies MainWindowActive.Background to DockBackColor).</summary>
        private sealed class Palette : IPaletteFactory
        {
            public void Initialize(DockPanelColorPalette palette) => palette.MainWindowActive.Background = Back;
        }

        /// <summary>One object serves all the factory slots that ThemeBase.ApplyTo requires.</summary>
        private sealed class Factory : DockPanelExtender.IDockPaneCaptionFactory, DockPanelExtender.IDockPaneStripFactory,
            DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockWindowFactory,
            DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
            DockPanelExtender.IDockIndicatorFactory, DockPanelExtender.IDockOutlineFactory,
            DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory
        {
            public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) => new Caption(pane);
            public DockPaneStripBase CreateDockPaneStrip(DockPane pane) => new Strip(pane);
            public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) => new AutoHideStrip(panel);
            public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) => new AutoHideWindow(panel);
            public DockWindow CreateDockWindow(DockPanel panel, DockState state) => new Window(panel, state);
            public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) => new PaneSplitter(pane);
            public SplitterBase CreateSplitterControl(ISplitterHost host) => new WindowSplitter(host);
            public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler handler)
                => new DockPanel.DockDragHandler.DockIndicator(handler);
            public DockOutlineBase CreateDockOutline() => new Outline();
            public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) => new PaneIndicator();
            public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) => new PanelIndicator(style);
        }

        /// <summary>The caption of a docked tool window: the active content's text and a button that closes (hides) it.</summary>
        private sealed class Caption : DockPaneCaptionBase
        {
            public Caption(DockPane pane) : base(pane) { BackColor = Back; }

            private Rectangle CloseBox => new Rectangle(Width - 20, (Height - 14) / 2, 14, 14);

            protected override int MeasureHeight() => BarHeight(this);

            protected override void OnRefreshChanges() => Invalidate();

            protected override void OnPaint(PaintEventArgs e)
            {
                FillText(e.Graphics, DockPane.CaptionText, Font, Back, Fore, new Rectangle(6, 0, Math.Max(0, Width - 30), Height), StringAlignment.Near);
                Rectangle box = CloseBox;
                using (var pen = new Pen(Dim, 1.6f))
                {
                    e.Graphics.DrawLine(pen, box.Left + 3, box.Top + 3, box.Right - 3, box.Bottom - 3);
                    e.Graphics.DrawLine(pen, box.Left + 3, box.Bottom - 3, box.Right - 3, box.Top + 3);
                }
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                // The button acts on mouse-down: the base class starts a drag there, which must not happen on the button.
                if (e.Button == MouseButtons.Left && CloseBox.Contains(e.Location))
                {
                    if (DockPane.ActiveContent != null) DockPane.CloseActiveContent();
                    return;
                }
                base.OnMouseDown(e);
            }
        }

        /// <summary>The tab strip of a pane: on top for documents, at the bottom of tool windows with more than one content.</summary>
        private sealed class Strip : DockPaneStripBase
        {
            public Strip(DockPane pane) : base(pane)
            {
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                BackColor = Back;
                pane.BackColor = Back;
            }

            private bool IsDocument => Appearance == DockPane.AppearanceStyle.Document;

            private static string TextOf(Tab tab) => tab.Content.DockHandler.TabText;

            /// <summary>Tabs side by side from the left; when short of room the padding shrinks first, then all tabs alike.</summary>
            private Rectangle[] TabRectangles()
            {
                int n = Tabs.Count, textTotal = 0, available = Math.Max(1, Width - 4), x = 2;
                var widths = new int[n];
                for (int i = 0; i < n; i++) textTotal += widths[i] = TextRenderer.MeasureText(TextOf(Tabs[i]) ?? "", Font).Width;
                int pad = n == 0 ? 0 : Math.Max(4, Math.Min(18, (available - textTotal) / n)), total = textTotal + pad * n;
                var rects = new Rectangle[n];
                for (int i = 0; i < n; i++)
                {
                    int w = widths[i] + pad;
                    if (total > available) w = w * available / total;
                    rects[i] = new Rectangle(x, 0, w, Height - 2);
                    x += w;
                }
                return rects;
            }

            protected override int MeasureHeight() => BarHeight(this);

            protected override Rectangle GetTabBounds(Tab tab)
            {
                int index = Tabs.IndexOf(tab);
                return index < 0 ? Rectangle.Empty : TabRectangles()[index];
            }

            protected override int HitTest(Point point)
            {
                Rectangle[] rects = TabRectangles();
                for (int i = 0; i < rects.Length; i++)
                    if (rects[i].Contains(point)) return i;
                return -1;
            }

            protected override void EnsureTabVisible(IDockContent content) => Invalidate();

            public override GraphicsPath GetOutline(int index)
            {
                var path = new GraphicsPath();
                Rectangle[] rects = TabRectangles();
                if (index >= 0 && index < rects.Length) path.AddRectangle(RectangleToScreen(rects[index]));
                return path;
            }

            protected override void OnRefreshChanges() => Invalidate();

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(Back);
                Rectangle[] rects = TabRectangles();
                for (int i = 0; i < rects.Length; i++)
                {
                    bool active = Tabs[i].Content == DockPane.ActiveContent;
                    Color back = active ? (IsDocument ? Accent : PaneBack) : (IsDocument ? TabBack : Back);
                    Color fore = active ? (IsDocument ? Color.White : AccentText) : Dim;
                    FillText(g, TextOf(Tabs[i]), Font, back, fore, rects[i], StringAlignment.Center);
                }
                using (var brush = new SolidBrush(IsDocument ? Accent : PaneBack))
                    g.FillRectangle(brush, 0, IsDocument ? Height - 2 : 0, Width, 2);
            }
        }

        /// <summary>
        /// The auto-hide strip, a control as large as the DockPanel that only draws tabs along its edges. Windows clips it
        /// with a Region; Mono ignores that Region, so the strip puts itself behind the dock windows after every layout of
        /// the DockPanel (its tabs lie in the DockPanel's padding, which the dock windows leave free).
        /// </summary>
        private sealed class AutoHideStrip : AutoHideStripBase
        {
            private static readonly DockState[] States =
                { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

            private readonly DockPanel _panel;

            public AutoHideStrip(DockPanel panel) : base(panel)
            {
                _panel = panel;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
                BackColor = Back;
                panel.Layout += PanelLayout;
            }

            private void PanelLayout(object sender, LayoutEventArgs e)
            {
                Control parent = Parent;
                if (parent != null && !IsDisposed && parent.Controls.GetChildIndex(this) != parent.Controls.Count - 1) SendToBack();
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing) _panel.Layout -= PanelLayout;
                base.Dispose(disposing);
            }

            private IEnumerable<(IDockContent Content, Rectangle Bounds, bool Vertical)> TabLayout()
            {
                foreach (DockState state in States)
                {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int pos = (vertical ? strip.Top : strip.Left) + 2;
                    foreach (Pane pane in GetPanes(state))
                    {
                        foreach (Tab tab in pane.AutoHideTabs)
                        {
                            int length = TextRenderer.MeasureText(tab.Content.DockHandler.TabText ?? "", Font).Width + 16;
                            yield return (tab.Content, vertical ? new Rectangle(strip.Left, pos, strip.Width, length)
                                : new Rectangle(pos, strip.Top, length, strip.Height), vertical);
                            pos += length + 2;
                        }
                        pos += 8;
                    }
                }
            }

            protected override int MeasureHeight() => BarHeight(this);

            protected override Rectangle GetTabBounds(Tab tab)
            {
                foreach (var t in TabLayout())
                    if (t.Content == tab.Content) return t.Bounds;
                return Rectangle.Empty;
            }

            protected override IDockContent HitTest(Point point)
            {
                foreach (var t in TabLayout())
                    if (t.Bounds.Contains(point)) return t.Content;
                return null;
            }

            protected override void OnRefreshChanges() => Invalidate();

            protected override void OnPaint(PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.Clear(Back);
                foreach (var t in TabLayout())
                {
                    string text = t.Content.DockHandler.TabText;
                    if (!t.Vertical)
                    {
                        FillText(g, text, Font, TabBack, Fore, t.Bounds, StringAlignment.Center);
                        continue;
                    }
                    // libgdiplus draws StringFormatFlags.DirectionVertical wrongly, so vertical text is drawn rotated.
                    GraphicsState saved = g.Save();
                    g.TranslateTransform(t.Bounds.Right, t.Bounds.Top);
                    g.RotateTransform(90);
                    FillText(g, text, Font, TabBack, Fore, new Rectangle(0, 0, t.Bounds.Height, t.Bounds.Width), StringAlignment.Center);
                    g.Restore(saved);
                }
            }
        }

        /// <summary>The window an auto-hide pane slides out in; its splitter sits on the side away from the strip.</summary>
        private sealed class AutoHideWindow : DockPanel.AutoHideWindowControl
        {
            public AutoHideWindow(DockPanel panel) : base(panel) { BackColor = Back; }

            protected override void OnLayout(LayoutEventArgs e)
            {
                DockStyle dock = DockState == DockState.DockLeftAutoHide ? DockStyle.Right
                    : DockState == DockState.DockRightAutoHide ? DockStyle.Left
                    : DockState == DockState.DockTopAutoHide ? DockStyle.Bottom
                    : DockState == DockState.DockBottomAutoHide ? DockStyle.Top : DockStyle.None;
                if (m_splitter != null && dock != DockStyle.None && m_splitter.Dock != dock) m_splitter.Dock = dock;
                foreach (Control c in Controls)
                    if (c is DockPane) c.Bounds = DisplayingRectangle;
                base.OnLayout(e);
            }
        }

        /// <summary>DockWindow's constructor is protected internal, so each dock area gets this subclass.</summary>
        private sealed class Window : DockWindow
        {
            public Window(DockPanel panel, DockState state) : base(panel, state) { BackColor = Back; }
        }

        /// <summary>The splitter between panes inside one dock window; dragging is done by the base class.</summary>
        private sealed class PaneSplitter : DockPane.SplitterControlBase
        {
            public PaneSplitter(DockPane pane) : base(pane) { BackColor = Back; }
        }

        /// <summary>The splitter at the inner edge of a dock window or of the auto-hide window.</summary>
        private sealed class WindowSplitter : SplitterBase
        {
            private readonly ISplitterHost _host;

            public WindowSplitter(ISplitterHost host) { _host = host; BackColor = Back; }

            protected override int SplitterSize => _host.IsDockWindow
                ? _host.DockPanel.Theme.Measures.SplitterSize : _host.DockPanel.Theme.Measures.AutoHideSplitterSize;

            protected override void StartDrag() => _host.DockPanel.BeginDrag(_host, ((Control)_host).RectangleToScreen(Bounds));
        }

        /// <summary>No drawn outline while dragging; the base class still records where a drop would dock.</summary>
        private sealed class Outline : DockOutlineBase
        {
            protected override void OnShow() { }
            protected override void OnClose() { }
        }

        /// <summary>The centre indicator shown over a pane while dragging: a plain square that docks as a tab.</summary>
        private sealed class PaneIndicator : Control, DockPanel.IPaneIndicator
        {
            public PaneIndicator() { Size = new Size(32, 32); BackColor = Accent; }
            public DockStyle Status { get; set; }
            public GraphicsPath DisplayingGraphicsPath
            {
                get { var path = new GraphicsPath(); path.AddRectangle(new Rectangle(Point.Empty, Size)); return path; }
            }
            public DockStyle HitTest(Point pt) => Visible && RectangleToScreen(ClientRectangle).Contains(pt) ? DockStyle.Fill : DockStyle.None;
        }

        /// <summary>An edge indicator shown over the DockPanel while dragging: a plain square for one side.</summary>
        private sealed class PanelIndicator : Control, DockPanel.IPanelIndicator
        {
            private readonly DockStyle _style;
            public PanelIndicator(DockStyle style) { _style = style; Size = new Size(24, 24); BackColor = Accent; }
            public DockStyle Status { get; set; }
            public DockStyle HitTest(Point pt) => Visible && RectangleToScreen(ClientRectangle).Contains(pt) ? _style : DockStyle.None;
        }
    }
}
