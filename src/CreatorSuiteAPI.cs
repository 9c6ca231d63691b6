/*
 * Builds the main window: it creates the Timeline, GameSettings, ParticleList, Visibility and
 * RecordingSettings panels, docks them from the last saved layout or a default arrangement, and
 * keeps the View menu's checks in step with each panel's dock state. Two background threads run
 * for the life of the form. FindGames polls for running League of Legends games every five
 * seconds, keeps _activeGames and the Games menu in sync, and picks the game the REST client and
 * HotkeyManager talk to. CheckHotkeys polls hotkeys about every 5 ms while connected, but blocks
 * them while the Timeline is saving or a text or number field has focus. The dock layout is
 * written back to lastlayout.xml on closing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using MetroFramework.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace CreatorSuiteAPI
{
    public partial class CreatorSuiteAPI : MetroForm
    {
        /// <summary>
        /// Both paths come from the working directory when the form is built; the trailing
        /// backslash lets file names be appended directly.
        /// </summary>
        private readonly string _layoutFolder = Directory.GetCurrentDirectory() + "\\settings\\layouts\\";
        private readonly string _lastLayout = Directory.GetCurrentDirectory() + "\\settings\\lastlayout.xml";
        /// <summary>
        /// Games seen on the last scan; in this class only the FindGames thread reads or changes
        /// it.
        /// </summary>
        private readonly List<GameInfo> _activeGames = new List<GameInfo>();
        private readonly Thread _findGamesThread;
        private readonly Timeline _timeline;
        private readonly GameSettings _gameSettings;
        private readonly Settings _toolSettings;
        private readonly ParticleList _particleList;
        private readonly Visibility _visibility;
        private readonly RecordingSettings _recordingSettings;
        private readonly HotkeyManager _hotkeyManager = HotkeyManager.GetInstance();
        private readonly Thread _checkHotkeysThread;
        private readonly DeserializeDockContent _deserializeDockContent;

        /// <summary>
        /// Panels and _deserializeDockContent must exist before the layout is loaded below, because
        /// LoadFromXml asks GetContentFromPersistString for these exact instances.
        /// </summary>
        public CreatorSuiteAPI()
        {
            REST.Initialize();

            // SettingsUpdated runs whenever the settings change, passing the new timeline settings
            // to _timeline.
            _toolSettings = new Settings(SettingsUpdated);
            _timeline = new Timeline();
            _timeline.UpdateSettings(_toolSettings.TimelineSettings);
            _gameSettings = new GameSettings();
            _particleList = new ParticleList();
            _visibility = new Visibility();
            _recordingSettings = new RecordingSettings();

            _deserializeDockContent = GetContentFromPersistString;

            InitializeComponent();

            dockPanel.Theme = new VS2015DarkTheme();
            StyleManager = CSStyleManager.StyleManager;

            // A saved layout places each panel where the user last left it; otherwise the Timeline
            // fills the main area and the four other panels share the left side with Game Settings
            // in front.
            if (File.Exists(_lastLayout))
            {
                dockPanel.SuspendLayout(true);
                dockPanel.LoadFromXml(_lastLayout, _deserializeDockContent);
                dockPanel.ResumeLayout(true, true);
                // Layouts can save panels as hidden, so the View checks, which all start checked,
                // must be read back from the loaded dock states.
                UpdateViewMenuChecks();
            }
            else
            {
                dockPanel.SuspendLayout(true);
                _timeline.Show(dockPanel);
                _gameSettings.Show(dockPanel, DockState.DockLeft);
                _particleList.Show(dockPanel, DockState.DockLeft);
                _visibility.Show(dockPanel, DockState.DockLeft);
                _recordingSettings.Show(dockPanel, DockState.DockLeft);
                _gameSettings.Activate();
                dockPanel.ResumeLayout(true, true);
            }

            UpdateLayoutList();

            // While the cursor is over the View drop-down it stays open, so several panels can be
            // toggled in one visit.
            viewToolStripMenuItem.DropDown.MouseEnter += ViewToolStripMenu_OnMouseEnter;
            viewToolStripMenuItem.DropDown.MouseLeave += ViewToolStripMenu_OnMouseLeave;
            menuViewTimeline.Click += menuViewTimeline_Click;
            menuViewGameSettings.Click += menuViewGameSettings_Click;
            menuViewParticleList.Click += menuViewParticleList_Click;
            menuViewVisibility.Click += menuViewVisibility_Click;
            settingsToolStripMenuItem.Click += settingsToolStripMenuItem_Click;
            gamesToolStripMenuItem.DropDownItemClicked += gameToolStripMenuItem_DropDownItemClicked;

            // Background threads do not keep the process alive after the form closes.
            _findGamesThread = new Thread(FindGames)
            {
                IsBackground = true
            };

            _findGamesThread.Start();

            _checkHotkeysThread = new Thread(CheckHotkeys)
            {
                IsBackground = true
            };

            _checkHotkeysThread.Start();
            
            _timeline.DockStateChanged += timeline_DockStateChanged;
            _gameSettings.DockStateChanged += gameSettings_DockStateChanged;
            _particleList.DockStateChanged += particleList_DockStateChanged;
            _visibility.DockStateChanged += visibility_DockStateChanged;
            _recordingSettings.DockStateChanged += recordingSettings_DockStateChanged;

            // Saving on Closing stores the layout the user had at exit, which the constructor
            // restores next time.
            Closing += OnClosing;

            _toolSettings.ReloadSettings();
        }

        /// <summary>
        /// Detaches each panel from dockPanel so that LoadFromXml or Show(dockPanel) can place it
        /// again from scratch.
        /// </summary>
        private void ResetDockPanel()
        {
            _timeline.DockPanel = null;
            _gameSettings.DockPanel = null;
            _particleList.DockPanel = null;
            _visibility.DockPanel = null;
            _recordingSettings.DockPanel = null;
        }

        /// <summary>
        /// Any dock state other than Hidden counts as shown, so floating or auto-hidden panels are
        /// also checked.
        /// </summary>
        private void UpdateViewMenuChecks()
        {
            menuViewTimeline.Checked = !(_timeline.DockState == DockState.Hidden);
            menuViewGameSettings.Checked = !(_gameSettings.DockState == DockState.Hidden);
            menuViewParticleList.Checked = !(_particleList.DockState == DockState.Hidden);
            menuViewVisibility.Checked = !(_visibility.DockState == DockState.Hidden);
            menuViewRecordingSettings.Checked = !(_recordingSettings.DockState == DockState.Hidden);
        }

        /// <summary>
        /// Lists the layouts saved in the layouts folder under the Layouts menu's separator.
        /// </summary>
        private void UpdateLayoutList()
        {
            // Drops every item below the separator, working from the end, so the designer items
            // above it survive and repeated calls do not duplicate entries.
            var items = layoutsToolStripMenuItem.DropDownItems;
            while (items[items.Count - 1] != toolStripSeparator1)
                items.RemoveAt(items.Count - 1);
            // With no layouts folder the menu simply ends at the separator.
            if (!Directory.Exists(_layoutFolder))
                return;
            foreach (var file in Directory.GetFiles(_layoutFolder, "*.xml"))
            {
                // The full file path is kept in Tag for savedLayoutToolStripMenuItem_Click; only
                // the file name without .xml is shown.
                var item = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(file)) { Tag = file };
                item.Click += savedLayoutToolStripMenuItem_Click;
                items.Add(item);
            }
        }

        /// <summary>
        /// Detaches the panels first so the chosen file can re-dock them, then resyncs the View
        /// checks with the loaded states.
        /// </summary>
        private void savedLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetDockPanel();
            dockPanel.LoadFromXml((string)((ToolStripItem)sender).Tag, _deserializeDockContent);
            UpdateViewMenuChecks();
        }

        private void OnClosing(object sender, CancelEventArgs e)
        {
            // The settings folder may not exist on first run, and SaveAsXml needs it.
            var lastLayoutDir = Path.GetDirectoryName(_lastLayout);
            if (!Directory.Exists(lastLayoutDir))
            {
                Directory.CreateDirectory(lastLayoutDir);
            }

            dockPanel.SaveAsXml(_lastLayout);
        }

        /// <summary>
        /// Maps a name stored in a layout file back to the matching panel; the stored name is
        /// compared with the panel's full type name. Any other name returns null.
        /// </summary>
        private IDockContent GetContentFromPersistString(string persistString)
        {
            if (persistString == typeof(Timeline).ToString())
                return _timeline;

            if (persistString == typeof(GameSettings).ToString()) 
                return _gameSettings;

            if (persistString == typeof(ParticleList).ToString())
                return _particleList;

            if (persistString == typeof(Visibility).ToString())
                return _visibility;

            if (persistString == typeof(RecordingSettings).ToString())
                return _recordingSettings;

            return null;
        }

        /// <summary>
        /// Each of these handlers keeps one View check in step when a panel is hidden or shown from
        /// the dock UI itself.
        /// </summary>
        private void timeline_DockStateChanged(object sender, EventArgs e)
        {
            menuViewTimeline.Checked = !(_timeline.DockState == DockState.Hidden);
        }

        private void gameSettings_DockStateChanged(object sender, EventArgs e)
        {
            menuViewGameSettings.Checked = !(_gameSettings.DockState == DockState.Hidden);
        }

        private void particleList_DockStateChanged(object sender, EventArgs e)
        {
            menuViewParticleList.Checked = !(_particleList.DockState == DockState.Hidden);
        }

        private void visibility_DockStateChanged(object sender, EventArgs e)
        {
            menuViewVisibility.Checked = !(_visibility.DockState == DockState.Hidden);
        }

        private void recordingSettings_DockStateChanged(object sender, EventArgs e)
        {
            menuViewRecordingSettings.Checked = !(_recordingSettings.DockState == DockState.Hidden);
        }

        /// <summary>
        /// Exactly one game stays checked. The clicked entry's Tag is the GameInfo that FindGames
        /// attached, and its Port and Process aim REST calls and HotkeyManager at that game before
        /// the data-driven panels refresh.
        /// </summary>
        private void gameToolStripMenuItem_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            foreach (ToolStripMenuItem item in gamesToolStripMenuItem.DropDownItems)
            {
                item.Checked = false;
            }

            ((ToolStripMenuItem)e.ClickedItem).Checked = true;

            var selectedItem = (GameInfo)e.ClickedItem.Tag;
            REST.Port = selectedItem.Port;
            REST.Connected = true;
            HotkeyManager.LeagueProcessId = selectedItem.Process;
            RenderData.Instance.UpdateUI();
            PlaybackData.Instance.UpdateUI();
            _recordingSettings.UpdateUI();
            _particleList.UpdateParticleList();
        }

        /// <summary>
        /// Runs on _findGamesThread; every UI change goes through Invoke, because the menu belongs
        /// to the UI thread.
        /// </summary>
        private void FindGames()
        {
            // Invoke needs a window handle, so the loop waits until the form is shown.
            while (!Visible)
            {
                Thread.Sleep(1);
            }

            while (true)
            {
                // The current list of running games; _activeGames is passed in along with the
                // form.
                var supportedGames = League.GetLoLGames(this, _activeGames);
                // Games that have exited are collected here and removed only after the loop, so
                // _activeGames is not changed while it is being indexed.
                var toBeRemoved = new List<GameInfo>();
                for (int i = 0; i < _activeGames.Count; i++)
                {
                    var item = _activeGames[i];
                    if (!supportedGames.Contains(item))
                    {
                        // Finds the exiting game's menu entry by comparing the GameInfo stored in
                        // each Tag.
                        for (int j = 0; j < gamesToolStripMenuItem.DropDownItems.Count; j++)
                        {
                            var menuGame = (GameInfo)gamesToolStripMenuItem.DropDownItems[j].Tag;
                            if (menuGame.Equals(item))
                            {
                                // Invoke blocks until the UI thread has removed the item, so j
                                // still holds the index that was found when the removal runs.
                                Invoke((MethodInvoker)(() =>
                                {
                                    gamesToolStripMenuItem.DropDownItems.RemoveAt(j);
                                }));

                                break;
                            }
                        }

                        // Losing the game that REST is aimed at turns hotkey polling off in
                        // CheckHotkeys until another game is chosen.
                        if (REST.Port == item.Port)
                        {
                            REST.Connected = false;
                        }

                        toBeRemoved.Add(item);
                    }

                    Thread.Sleep(1);
                }

                foreach (var item in toBeRemoved)
                {
                    _activeGames.Remove(item);
                }

                foreach (var item in supportedGames)
                {
                    if (!_activeGames.Contains(item))
                    {
                        _activeGames.Add(item);

                        // The entry shows the game's process number and carries its GameInfo in
                        // Tag, which the click handler reads.
                        var newMenuItem = new ToolStripMenuItem($"League of Legends ({item.Process})")
                        {
                            Tag = item,
                            ForeColor = MetroPaint.ForeColor.Title(Theme)
                        };

                        if (InvokeRequired)
                        {
                            Invoke((MethodInvoker) (() =>
                            {
                                gamesToolStripMenuItem.DropDownItems.Add(newMenuItem);
                            }));
                        }
                        else
                        {
                            gamesToolStripMenuItem.DropDownItems.Add(newMenuItem);
                        }

                        // When exactly one game is running, select it automatically on the UI
                        // thread, the same as if the user had clicked its entry.
                        if (supportedGames.Count == 1)
                        {
                            Invoke((MethodInvoker)(() => gameToolStripMenuItem_DropDownItemClicked(this,
                                new ToolStripItemClickedEventArgs(newMenuItem))));
                        }
                    }

                    Thread.Sleep(1);
                }

                // New and exited games show up in the menu within about five seconds plus the time
                // a scan takes.
                Thread.Sleep(5000);
            }
        }
        
        /// <summary>
        /// The callback given to Settings in the constructor.
        /// </summary>
        private void SettingsUpdated(object sender, EventArgs e)
        {
            _timeline.UpdateSettings(_toolSettings.TimelineSettings);
        }

        /// <summary>
        /// CheckOnClick flips Checked before Click fires, so Checked already holds the state the
        /// user asked for; each of these handlers shows or hides one panel to match.
        /// </summary>
        private void menuViewParticleList_Click(object sender, EventArgs e)
        {
            if (menuViewParticleList.Checked)
            {
                _particleList.Show();
            }
            else
            {
                _particleList.Hide();
            }
        }

        private void menuViewVisibility_Click(object sender, EventArgs e)
        {
            if (menuViewVisibility.Checked)
            {
                _visibility.Show();
            }
            else
            {
                _visibility.Hide();
            }
        }

        private void menuViewRecordingSettings_Click(object sender, EventArgs e)
        {
            if (menuViewRecordingSettings.Checked)
            {
                _recordingSettings.Show();
            }
            else
            {
                _recordingSettings.Hide();
            }
        }

        private void menuViewGameSettings_Click(object sender, EventArgs e)
        {
            if (menuViewGameSettings.Checked)
            {
                _gameSettings.Show();
            }
            else
            {
                _gameSettings.Hide();
            }
        }

        private void menuViewTimeline_Click(object sender, EventArgs e)
        {
            if (menuViewTimeline.Checked)
            {
                _timeline.Show();
            }
            else
            {
                _timeline.Hide();
            }
        }
        
        /// <summary>
        /// AutoClose is turned off only while the cursor is inside the drop-down, and it closes
        /// normally once the cursor leaves.
        /// </summary>
        private void ViewToolStripMenu_OnMouseEnter(object sender, EventArgs e)
        {
            viewToolStripMenuItem.DropDown.AutoClose = false;
        }

        private void ViewToolStripMenu_OnMouseLeave(object sender, EventArgs e)
        {
            viewToolStripMenuItem.DropDown.AutoClose = true;
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _toolSettings.Show();
        }

        /// <summary>
        /// Runs on _checkHotkeysThread. deltaTime is the time in seconds since the previous pass;
        /// the stopwatch starts stopped, so the first pass gets 0, and later passes get about 0.005
        /// s plus the time a pass takes.
        /// </summary>
        private void CheckHotkeys()
        {
            var stopwatch = new Stopwatch();
            while (true)
            {
                float deltaTime = (float)(stopwatch.Elapsed.TotalMilliseconds / 1000f);
                stopwatch.Restart();

                // Follows ActiveControl down through the dock layers and the panels that have
                // input fields, to reach the control that actually has focus.
                var ctrl = ActiveControl;
                var validHotkeyZone = true;
                if (ctrl is DockableMetroForm)
                {
                    ctrl = ((DockableMetroForm)ctrl).ActiveControl;
                }
                else if (ctrl is DockPane)
                {
                    ctrl = ((DockPane)ctrl).ActiveControl;
                }

                if (ctrl is ParticleList)
                {
                    ctrl = ((ParticleList)ctrl).ActiveControl;
                }
                else if (ctrl is GameSettings)
                {
                    ctrl = ((GameSettings)ctrl).ActiveControl;
                    if (ctrl is MetroCheckboxPanel)
                    {
                        ctrl = ((MetroCheckboxPanel)ctrl).ActiveControl;
                    }
                }
                else if (ctrl is RecordingSettings)
                {
                    ctrl = ((RecordingSettings) ctrl).ActiveControl;
                }

                // Hotkeys are blocked while a number or text field has focus, so typing into it
                // does not trigger them.
                if (ctrl is NumericUpDown || ctrl is TextBox)
                {
                    validHotkeyZone = false;
                }

                if (REST.Connected)
                {
                    // The second argument blocks hotkeys; it is true while the Timeline is saving
                    // or a field has focus.
                    _hotkeyManager.CheckForHotkeys(deltaTime, _timeline.Saving || !validHotkeyZone);
                }

                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// The dialog opens in the layouts folder, but only files saved there show up in the
        /// Layouts menu, since UpdateLayoutList scans just that folder.
        /// </summary>
        private void saveCurrentLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (!Directory.Exists(_layoutFolder))
                Directory.CreateDirectory(_layoutFolder);
            var sfd = new SaveFileDialog
            {
                Title = "Save Layout File",
                Filter = "Layout files|*.xml",
                RestoreDirectory = true,
                InitialDirectory = Path.GetFullPath(_layoutFolder)
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                dockPanel.SaveAsXml(sfd.FileName);
                UpdateLayoutList();
            }
        }

        /// <summary>
        /// Restores the same arrangement the constructor uses when no saved layout exists.
        /// </summary>
        private void resetToDefaultLayoutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ResetDockPanel();
            _timeline.Show(dockPanel);
            _gameSettings.Show(dockPanel, DockState.DockLeft);
            _particleList.Show(dockPanel, DockState.DockLeft);
            _visibility.Show(dockPanel, DockState.DockLeft);
            _recordingSettings.Show(dockPanel, DockState.DockLeft);
        }

        /// <summary>
        /// Refreshes only the render and playback data; choosing a game also refreshes recording
        /// settings and the particle list.
        /// </summary>
        private void updateUIToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RenderData.Instance.UpdateUI();
            PlaybackData.Instance.UpdateUI();
        }
    }
}
