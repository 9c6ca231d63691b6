using System;
using System.ComponentModel;
using MetroFramework.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CreatorSuiteAPI
{
    /// <summary>
    /// A MetroForm that docks in a DockPanel: it implements IDockContent through a
    /// DockContentHandler, the way DockContent does, so Show, Hide and Activate act on the docked
    /// panel. The layout file names each panel by its full type name.
    /// </summary>
    public class DockableMetroForm : MetroForm, IDockContent
    {
        public DockableMetroForm()
        {
            DockHandler = new DockContentHandler(this, () => GetType().ToString());
            DockHandler.DockStateChanged += (sender, e) => DockStateChanged?.Invoke(this, e);
        }

        public event EventHandler DockStateChanged;

        [Browsable(false)]
        public DockContentHandler DockHandler { get; }

        [Browsable(false)]
        public DockPanel DockPanel
        {
            get { return DockHandler.DockPanel; }
            set { DockHandler.DockPanel = value; }
        }

        [Browsable(false)]
        public DockState DockState
        {
            get { return DockHandler.DockState; }
            set { DockHandler.DockState = value; }
        }

        public DockAreas DockAreas
        {
            get { return DockHandler.DockAreas; }
            set { DockHandler.DockAreas = value; }
        }

        public bool HideOnClose
        {
            get { return DockHandler.HideOnClose; }
            set { DockHandler.HideOnClose = value; }
        }

        public DockState ShowHint
        {
            get { return DockHandler.ShowHint; }
            set { DockHandler.ShowHint = value; }
        }

        public new void Show()
        {
            DockHandler.Show();
        }

        public void Show(DockPanel dockPanel)
        {
            DockHandler.Show(dockPanel);
        }

        public void Show(DockPanel dockPanel, DockState dockState)
        {
            DockHandler.Show(dockPanel, dockState);
        }

        public new void Hide()
        {
            DockHandler.Hide();
        }

        public new void Activate()
        {
            DockHandler.Activate();
        }

        void IDockContent.OnActivated(EventArgs e)
        {
            OnActivated(e);
        }

        void IDockContent.OnDeactivate(EventArgs e)
        {
            OnDeactivate(e);
        }

        /// <summary>
        /// The panels have no tab context menus for a theme to style.
        /// </summary>
        public void ApplyTheme()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                DockHandler.Dispose();
            base.Dispose(disposing);
        }
    }
}
