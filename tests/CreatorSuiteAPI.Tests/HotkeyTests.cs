/*
 * Tests hotkeys by feeding messages straight to HotkeyManager's PreFilterMessage rather than
 * through a real keyboard. Key builds one message for a key, Press sends the 0x100 then 0x101 pair
 * with pauses, and Bind clicks the button beside a named label in the hotkey editor and then sends
 * the same pair so that key is taken as the binding. One test binds two keys, saves Settings and
 * checks the saved file and what each key does to the timeline and to the game's render state. The
 * other checks that Space toggles the game's pause, except while a number field has focus.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// Hotkeys bound in the Settings Hotkeys tab and pressed in the program.
    /// </summary>
    public class HotkeyTests
    {
        private static void Key(int message, Keys key)
        {
            Ui.Run(() =>
            {
                // The key code goes in WParam; the window handle and LParam are zero.
                var m = Message.Create(IntPtr.Zero, message, (IntPtr)(int)key, IntPtr.Zero);
                HotkeyManager.GetInstance().PreFilterMessage(ref m);
            });
        }

        private static void Press(Keys key)
        {
            Key(0x100, key);
            Thread.Sleep(100);
            Key(0x101, key);
            Thread.Sleep(100);
        }

        private static void Bind(string name, Keys key)
        {
            Ui.Run(() =>
            {
                // The editor's controls are read in order, and the button for an action is the
                // control right after its label; Single throws if no label, or more than one, has
                // that text.
                var row = HotkeyManager.GetInstance().Editor.Controls.Cast<Control>().ToList();
                var label = row.OfType<MetroLabel>().Single(l => l.Text == name);
                ((MetroButton)row[row.IndexOf(label) + 1]).PerformClick();
            });
            // The key pair is sent only after the click, with no pauses, and the saved file later
            // shows it as that action's binding.
            Key(0x100, key);
            Key(0x101, key);
        }

        [Fact]
        public void BoundKeysRunTheirActionsAndAreSaved()
        {
            var main = App.Main;
            Ui.Run(() =>
            {
                App.Menu(main, "settingsToolStripMenuItem").PerformClick();
                // Index 1 is the Hotkeys tab; the next line asserts that its panel holds the
                // editor before any binding is made.
                App.Control<MetroTabControl>(App.Part<Settings>("_toolSettings"), "metroTabControl").SelectedIndex = 1;
            });
            Ui.Run(() => Assert.Contains(HotkeyManager.GetInstance().Editor, Ui.Field<MetroPanel>(App.Part<Settings>("_toolSettings"), "hotkeyPanel").Controls.Cast<Control>()));
            Bind("Keyframe Camera Position", Keys.K);
            Bind("Toggle Fog of War", Keys.F);
            Ui.Run(() => App.Control<MetroButton>(App.Part<Settings>("_toolSettings"), "btnSaveSettings").PerformClick());
            Assert.True(Ui.WaitFor(() => !App.Part<Settings>("_toolSettings").Visible), "Save hides Settings");
            var saved = JObject.Parse(File.ReadAllText("settings/hotkeys.json"));
            // The action is saved under its group and name, as the text "None,K": no modifier,
            // then the key.
            Assert.Equal("None,K", (string)saved["Keyframes/Keyframe Camera Position"]);

            var timeline = App.Part<Timeline>("_timeline");
            // Focus is put on the timeline view first, since the second test shows that a focused
            // number field stops hotkeys.
            Ui.Run(() => App.Main.ActiveControl = App.Control<TimelineView>(timeline, "timelineView"));
            var cameraPosition = App.Control<TimelineView>(timeline, "timelineView").Tracks.Single(t => t.TrackName == "Camera Position");
            // The count before the press, so exactly one new keyframe on Camera Position is
            // expected.
            var keys = cameraPosition.Keyframes.Count;
            Press(Keys.K);
            Assert.True(Ui.WaitFor(() => cameraPosition.Keyframes.Count == keys + 1), "K keys the camera position");

            // The game's fog flag is read first, so the test works from either state and only
            // checks that F flips it.
            var fogOfWar = (bool)REST.Get("render")["fogOfWar"];
            Press(Keys.F);
            Assert.True(Ui.WaitFor(() => (bool)REST.Get("render")["fogOfWar"] != fogOfWar), "F switches the fog of war");
            Assert.True(Ui.WaitFor(() => App.Control<MetroCheckBox>(App.Part<Visibility>("_visibility"), "chkShowFogOfWar").Checked != fogOfWar), "the check box follows");
        }

        [Fact]
        public void SpacePausesButNotWhileANumberFieldHasFocus()
        {
            var main = App.Main;
            var paused = (bool)REST.Get("playback")["paused"];
            // Waits until PlaybackData agrees with the game before pressing, so the toggle is
            // measured from a known state.
            Assert.True(Ui.WaitFor(() => PlaybackData.Instance.Paused == paused), "the program reads the game's playback");
            Press(Keys.Space);
            Assert.True(Ui.WaitFor(() => (bool)REST.Get("playback")["paused"] != paused), "Space pauses");

            var field = App.Control<MetroNumericUpDown>(App.Part<GameSettings>("_gameSettings"), "nudNearClip");
            Ui.Run(() => main.ActiveControl = field);
            Press(Keys.Space);
            // There is no change to wait for, so a fixed pause comes before checking that the game
            // still holds the state the first Space set.
            Thread.Sleep(500);
            Assert.Equal(!paused, (bool)REST.Get("playback")["paused"]);
            // Focus goes back to the timeline view so later tests on the shared window do not
            // press hotkeys while the near clip field is focused.
            Ui.Run(() => main.ActiveControl = App.Control<TimelineView>(App.Part<Timeline>("_timeline"), "timelineView"));
        }
    }
}
