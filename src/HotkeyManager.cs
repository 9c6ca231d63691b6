using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CreatorSuite.Core.Shared.Delegates;
using CreatorSuite.Core.Shared.Extensions;
using CreatorSuite.Core.Shared.JSON.Handler;
using MetroFramework;
using MetroFramework.Controls;

namespace CreatorSuiteAPI
{
    /// <summary>
    /// Runs the actions bound to key combinations. A message filter sees the keys pressed in the
    /// program's own windows; on Windows, while the selected game's window is in front, the
    /// in-game hotkeys read the keyboard through user32 instead. CheckForHotkeys runs the bound
    /// actions on the UI thread. Bindings are edited in Editor (the Settings Hotkeys tab) and
    /// saved to settings/hotkeys.json.
    /// </summary>
    public class HotkeyManager : IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100;
        private const int WM_KEYUP = 0x101;
        private const int WM_SYSKEYDOWN = 0x104;
        private const int WM_SYSKEYUP = 0x105;

        [DllImport("user32.dll")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll")]
        private static extern uint GetWindowThreadProcessId(IntPtr window, out uint processId);

        [DllImport("user32.dll")]
        private static extern short GetAsyncKeyState(Keys key);

        private class Hotkey
        {
            public string Category;
            public string Name;
            public HotkeyCallback Callback;
            public bool OnKeyDown;
            public bool Blockable;
            public bool InGame;
            public Keys Modifiers;
            public Keys Key;
            public bool WasActive;
            public MetroButton Button;

            public string Id => Category + "/" + Name;
            public string Combination => Modifiers + "," + Key;
        }

        private static HotkeyManager _instance;

        /// <summary>
        /// The process id of the selected game.
        /// </summary>
        public static int LeagueProcessId;

        public readonly MetroPanel Editor = new MetroPanel { AutoSize = true, Theme = MetroThemeStyle.Dark };

        private readonly string _bindingsFile = Directory.GetCurrentDirectory() + "/settings/hotkeys.json";
        private readonly Dictionary<string, string> _savedBindings = new Dictionary<string, string>();
        private readonly List<Hotkey> _hotkeys = new List<Hotkey>();
        private readonly HashSet<Keys> _down = new HashSet<Keys>();
        private readonly HashSet<Keys> _pressed = new HashSet<Keys>();
        private readonly MetroButton _saveButton = new MetroButton { Text = "Save", Location = new Point(480, 0), Theme = MetroThemeStyle.Dark };
        private Hotkey _capturing;
        private int _editorHeight;

        public static HotkeyManager GetInstance()
        {
            return _instance ?? (_instance = new HotkeyManager());
        }

        private HotkeyManager()
        {
            if (File.Exists(_bindingsFile))
                _savedBindings = JsonHandler.DeserializeFile<Dictionary<string, string>>(_bindingsFile);
            _saveButton.Click += (sender, e) => SaveBindings();
            Editor.Controls.Add(_saveButton);
            // Callbacks are run through the editor, which belongs to the UI thread.
            var handle = Editor.Handle;
            Application.AddMessageFilter(this);
        }

        /// <summary>
        /// Whether the editor shows a Save button of its own; off where its host saves it.
        /// </summary>
        public bool ShowSaveButton
        {
            get { return _saveButton.Visible; }
            set { _saveButton.Visible = value; }
        }

        /// <summary>
        /// Registers an action under a category and name, bound to the combination saved for it.
        /// onKeyDown: runs once when the combination goes down, otherwise on every pass while it is
        /// held. blockable: held back while CheckForHotkeys is told to block. inGame: also acts
        /// while the game's window has the focus.
        /// </summary>
        public bool TryRegisterHotkey(string category, string name, HotkeyCallback callback, bool onKeyDown, bool blockable, bool inGame)
        {
            var hotkey = new Hotkey { Category = category, Name = name, Callback = callback, OnKeyDown = onKeyDown, Blockable = blockable, InGame = inGame };
            if (_savedBindings.TryGetValue(hotkey.Id, out var combination))
                ParseCombination(combination, out hotkey.Modifiers, out hotkey.Key);
            return Register(hotkey);
        }

        /// <summary>
        /// Registers an action with a fixed combination, "modifiers,key" in Keys names, that is not
        /// edited.
        /// </summary>
        public bool TryRegisterHotkey(HotkeyCallback callback, string combination, bool onKeyDown, bool blockable, bool inGame)
        {
            var hotkey = new Hotkey { Name = combination, Callback = callback, OnKeyDown = onKeyDown, Blockable = blockable, InGame = inGame };
            ParseCombination(combination, out hotkey.Modifiers, out hotkey.Key);
            return Register(hotkey);
        }

        /// <summary>
        /// A hotkey registered again keeps its binding and takes the new action.
        /// </summary>
        private bool Register(Hotkey hotkey)
        {
            var registered = _hotkeys.Find(h => h.Id == hotkey.Id);
            if (registered != null)
            {
                registered.Callback = hotkey.Callback;
                return false;
            }
            _hotkeys.Add(hotkey);
            return true;
        }

        /// <summary>
        /// Puts the category's hotkeys into the editor: a heading, then a row per hotkey with its
        /// combination; clicking a row's button and pressing a combination binds it.
        /// </summary>
        public bool TryCommitChanges(string category)
        {
            var added = _hotkeys.Where(h => h.Category == category && h.Button == null).ToList();
            if (added.Count == 0)
                return false;
            Editor.Controls.Add(new MetroLabel { Text = category, FontWeight = MetroLabelWeight.Bold, Location = new Point(0, _editorHeight), AutoSize = true, Theme = MetroThemeStyle.Dark });
            _editorHeight += 26;
            foreach (var hotkey in added)
            {
                Editor.Controls.Add(new MetroLabel { Text = hotkey.Name, Location = new Point(10, _editorHeight), AutoSize = true, Theme = MetroThemeStyle.Dark });
                hotkey.Button = new MetroButton { Text = hotkey.Combination, Location = new Point(260, _editorHeight), Size = new Size(200, 22), Theme = MetroThemeStyle.Dark };
                hotkey.Button.Click += (sender, e) =>
                {
                    _capturing = hotkey;
                    hotkey.Button.Text = "Press a key (Esc: none)";
                };
                Editor.Controls.Add(hotkey.Button);
                _editorHeight += 26;
            }
            return true;
        }

        public void SaveBindings()
        {
            foreach (var hotkey in _hotkeys.Where(h => h.Category != null))
                _savedBindings[hotkey.Id] = hotkey.Combination;
            Directory.CreateDirectory(Path.GetDirectoryName(_bindingsFile));
            JsonHandler.SaveJson(_bindingsFile, _savedBindings);
        }

        /// <summary>
        /// Runs, on the UI thread, the actions whose combinations are down.
        /// </summary>
        public void CheckForHotkeys(float deltaTime, bool block)
        {
            Editor.InvokeIfRequired(() => RunHotkeys(deltaTime, block));
        }

        private void RunHotkeys(float deltaTime, bool block)
        {
            var inGame = Environment.OSVersion.Platform == PlatformID.Win32NT && GameInFront();
            var modifiers = !inGame ? Control.ModifierKeys
                : (IsDown(Keys.ShiftKey) ? Keys.Shift : Keys.None) | (IsDown(Keys.ControlKey) ? Keys.Control : Keys.None) | (IsDown(Keys.Menu) ? Keys.Alt : Keys.None);
            List<Keys> down;
            lock (_down)
            {
                down = _down.Union(_pressed).ToList();
                _pressed.Clear();
            }
            foreach (var hotkey in _hotkeys.ToList())
            {
                var active = hotkey.Key != Keys.None && hotkey.Modifiers == modifiers && (inGame ? hotkey.InGame && IsDown(hotkey.Key) : down.Contains(hotkey.Key));
                var run = active && !(hotkey.OnKeyDown && hotkey.WasActive) && !(block && hotkey.Blockable);
                hotkey.WasActive = active;
                if (run)
                    hotkey.Callback(deltaTime);
            }
        }

        private static bool GameInFront()
        {
            GetWindowThreadProcessId(GetForegroundWindow(), out var processId);
            return processId != 0 && processId == (uint)LeagueProcessId;
        }

        private static bool IsDown(Keys key)
        {
            return (GetAsyncKeyState(key) & 0x8000) != 0;
        }

        public bool PreFilterMessage(ref Message m)
        {
            var key = (Keys)(int)m.WParam & Keys.KeyCode;
            if (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN)
            {
                if (_capturing != null)
                    return Capture(key);
                lock (_down)
                {
                    _down.Add(key);
                    _pressed.Add(key);
                }
            }
            else if (m.Msg == WM_KEYUP || m.Msg == WM_SYSKEYUP)
            {
                lock (_down)
                    _down.Remove(key);
            }
            return false;
        }

        /// <summary>
        /// Binds the combination pressed for the row being edited; modifier keys alone wait for
        /// the key that completes it.
        /// </summary>
        private bool Capture(Keys key)
        {
            if (key == Keys.ShiftKey || key == Keys.ControlKey || key == Keys.Menu)
                return false;
            _capturing.Modifiers = key == Keys.Escape ? Keys.None : Control.ModifierKeys;
            _capturing.Key = key == Keys.Escape ? Keys.None : key;
            _capturing.Button.Text = _capturing.Combination;
            _capturing = null;
            return true;
        }

        private static void ParseCombination(string combination, out Keys modifiers, out Keys key)
        {
            // The modifiers may themselves hold commas ("Shift, Control"); the key comes last.
            var split = combination.LastIndexOf(',');
            modifiers = (Keys)System.Enum.Parse(typeof(Keys), combination.Substring(0, split));
            key = (Keys)System.Enum.Parse(typeof(Keys), combination.Substring(split + 1));
        }

        /// <summary>
        /// Saves the bindings; Settings calls this through _0._aA()._h().
        /// </summary>
        internal void _h()
        {
            SaveBindings();
        }
    }

    /// <summary>
    /// The names under which Settings reaches the hotkey manager: _DA is its editor, _aA() the
    /// manager, _nA whether the editor shows its own Save button.
    /// </summary>
    internal static class _0
    {
        internal static bool _nA
        {
            get { return HotkeyManager.GetInstance().ShowSaveButton; }
            set { HotkeyManager.GetInstance().ShowSaveButton = value; }
        }

        internal static Control _DA => HotkeyManager.GetInstance().Editor;

        internal static HotkeyManager _aA()
        {
            return HotkeyManager.GetInstance();
        }
    }
}
