using System.IO;
using System.Threading;
using System.Linq;
using System.Windows.Forms;
using CreatorSuite.Core.Shared.Delegates;
using CreatorSuite.Core.Shared.JSON.Handler;
using CreatorSuite.Core.Shared.Math;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// The timeline's playback controls, keys and sequences, and the settings that shape it.
    /// </summary>
    public class TimelineTests
    {
        /// <summary>
        /// Looked up again on every access through the "_timeline" field, so no reference is cached
        /// between tests.
        /// </summary>
        private static Timeline Timeline => App.Part<Timeline>("_timeline");
        private static TimelineView View => App.Control<TimelineView>(Timeline, "timelineView");
        /// <summary>
        /// Single throws if the name is missing or appears on more than one track.
        /// </summary>
        private static TimelineTrack Track(string name) => View.Tracks.Single(t => t.TrackName == name);

        /// <summary>
        /// Sets the game's playback and waits until the program has read it.
        /// </summary>
        private static void GamePlayback(bool paused, float time, float speed)
        {
            Thread.Sleep(300);
            REST.Post("playback", new { paused, time, speed });
            // The floats are compared exactly, and the wait uses WaitFor's default limit of 10
            // seconds.
            Assert.True(Ui.WaitFor(() => PlaybackData.Instance.Paused == paused && PlaybackData.Instance.Speed == speed && PlaybackData.Instance.Time == time), "the program reads the game's playback");
        }

        private static void AddKey(string track, float time)
        {
            // The index counts every track in View.Tracks, hidden ones included, and the handler
            // runs on the UI thread as a real event would.
            Ui.Run(() => Ui.Call(Timeline, "timelineView_KeyframeAdded", View, new KeyframeAddedEventArgs(View.Tracks.IndexOf(Track(track)), time)));
        }

        [Fact]
        public void PlayPauseAndStopDriveTheGamesPlayback()
        {
            // With the game paused at 100, the scrubber is expected to follow the game's time.
            GamePlayback(true, 100, 1);
            Assert.Equal(100f, View.ScrubberPosition);
            Ui.Run(() => App.Control<MetroButton>(Timeline, "btnPlay").PerformClick());
            Assert.True(Ui.WaitFor(() => (bool)REST.Get("playback")["paused"] == false), "play");
            Assert.True(Ui.WaitFor(() => View.ScrubberPosition > 100f), "scrubber runs");
            Ui.Run(() => App.Control<MetroButton>(Timeline, "btnStop").PerformClick());
            // Stop must both pause the game and return its time to 100, where play began.
            Assert.True(Ui.WaitFor(() => (bool)REST.Get("playback")["paused"] && (float)REST.Get("playback")["time"] == 100f), "stop returns");

            // The speed field and the time trackbar each post their new value to the game.
            Ui.Run(() => App.Control<MetroNumericUpDown>(Timeline, "nudPlaybackSpeed").Value = 2.5m);
            Assert.True(Ui.WaitFor(() => (float)REST.Get("playback")["speed"] == 2.5f), "speed");
            Ui.Run(() => App.Control<MetroTrackBarFloat>(Timeline, "trackbarTime").Value = 300f);
            Assert.True(Ui.WaitFor(() => (float)REST.Get("playback")["time"] == 300f), "time bar");
        }

        [Fact]
        public void AddedKeyTakesTheGamesValueAndUndoRedoRestoreIt()
        {
            // The game's near clip is set first, so the added key must hold 77.5 read from the
            // game.
            REST.Post("render", new { nearClip = 77.5 });
            AddKey("Near Clip", 42);
            var keys = Track("Near Clip").Keyframes;
            var key = keys.Single(k => k.Time == 42f);
            Assert.Equal(77.5f, key.Data);

            // Undo removes the key at 42, and redo must restore it with the same value.
            Ui.Run(() => Ui.Call(Timeline, "UndoChanges", 0f));
            Assert.DoesNotContain(Track("Near Clip").Keyframes, k => k.Time == 42f);
            Ui.Run(() => Ui.Call(Timeline, "RedoChanges", 0f));
            Assert.Contains(Track("Near Clip").Keyframes, k => k.Time == 42f && (float)k.Data == 77.5f);

            // The hotkey's action, as Timeline registered it, takes the game's value of the moment.
            GamePlayback(true, 61, 1);
            REST.Post("render", new { nearClip = 12.5 });
            // The hotkey is found by its Name in HotkeyManager's private _hotkeys list, and its
            // Callback is invoked directly.
            var hotkey = Ui.Field<System.Collections.IEnumerable>(HotkeyManager.GetInstance(), "_hotkeys").Cast<object>().Single(h => Ui.Field<string>(h, "Name") == "Keyframe Near Clip");
            Ui.Run(() => Ui.Field<HotkeyCallback>(hotkey, "Callback")(0f));
            // Last picks the key at 61 that this callback added, which must hold the new 12.5
            // rather than 77.5.
            Assert.Equal(12.5f, Track("Near Clip").Keyframes.Last(k => k.Time == 61f).Data);
        }

        [Fact]
        public void DraggedKeyShowsItsNewTimeInTheEditor()
        {
            // A new sequence clears the tracks, so Single finds only the key added at 40.
            Ui.Run(() => App.Control<MetroButton>(Timeline, "btnNewSequence").PerformClick());
            AddKey("Field of View", 40);
            var key = Track("Field of View").Keyframes.Single();
            Ui.Run(() =>
            {
                var flags = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
                int X(float time) => (int)(float)typeof(TimelineView).GetMethod("TimeToX", flags).Invoke(View, new object[] { time });
                // The row index counts only shown tracks, matching how the view lays out rows;
                // adding 12 to RowTop puts the pointer inside the row.
                var row = View.Tracks.Where(t => t.IsShown).ToList().IndexOf(Track("Field of View"));
                var y = (int)typeof(TimelineView).GetMethod("RowTop", flags).Invoke(View, new object[] { row }) + 12;
                // A press at time 40, a move to 45 and a release at 45 form a drag of the key.
                Ui.Call(View, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, X(40), y, 0));
                Ui.Call(View, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, X(45), y, 0));
                Ui.Call(View, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, X(45), y, 0));
            });
            // TimeToX's result is cut to an int pixel, so the dropped time may land slightly below
            // 45; hence the looser bound of 44.
            Assert.True(key.Time > 44f);
            // The time editor must show the dragged key's new time exactly.
            Assert.Equal((decimal)key.Time, App.Control<MetroNumericUpDown>(Timeline, "nudTime").Value);
        }

        [Fact]
        public void CopiedKeysPasteAtTheScrubberKeepingTheirSpacing()
        {
            AddKey("Far Clip", 10);
            AddKey("Far Clip", 12);
            Ui.Run(() =>
            {
                // Exactly the keys at 10 and 12 are selected, both by setting their flag and by
                // adding them to the view's list.
                View.UnselectAllKeyframes();
                foreach (var key in Track("Far Clip").Keyframes.Where(k => k.Time == 10f || k.Time == 12f))
                {
                    key.Selected = true;
                    View.SelectedKeyframes.Add(key);
                }
                Timeline.ActiveControl = View;
                Ui.Call(Timeline, "CopyKeyframes", 0f);
                // With MouseOverTime at -1, the scrubber position decides where each paste lands.
                typeof(TimelineView).GetProperty("MouseOverTime").SetValue(View, -1f);
                View.ScrubberPosition = 50f;
                // Pasting at 50 and then at 70 keeps the 2-second spacing, giving 50 and 52, then
                // 70 and 72.
                Ui.Call(Timeline, "PasteKeyframes", 0f);
                View.ScrubberPosition = 70f;
                Ui.Call(Timeline, "PasteKeyframes", 0f);
            });
            var keys = Track("Far Clip").Keyframes;
            // No key object may appear twice in the track's list.
            Assert.Equal(keys.Count, keys.Distinct().Count());
            // Every time on the track must be one of the copied or pasted times.
            Assert.Subset(keys.Select(k => k.Time).ToHashSet(), new[] { 10f, 12f, 50f, 52f, 70f, 72f }.ToHashSet());

            // Undo takes back the last paste alone.
            Ui.Run(() => Ui.Call(Timeline, "UndoChanges", 0f));
            // One undo must remove only the paste at 70; the paste at 50 stays.
            var times = Track("Far Clip").Keyframes.Select(k => k.Time).ToList();
            Assert.Contains(52f, times);
            Assert.DoesNotContain(70f, times);
        }

        [Fact]
        public void SelectedAreaAroundTheScrubberSendsTheKeysAndLeavingItClearsThem()
        {
            AddKey("Field of View", 5);
            Ui.Run(() =>
            {
                // The scrubber at 20 lies inside the selected area 10..30, so the keys are
                // expected to be sent to the game.
                View.ScrubberPosition = 20f;
                typeof(TimelineView).GetProperty("SelectedTimeA").SetValue(View, 10f);
                typeof(TimelineView).GetProperty("SelectedTimeB").SetValue(View, 30f);
                Ui.Call(Timeline, "timelineView_SelectedAreaChanged", View, System.EventArgs.Empty);
            });
            Assert.NotEmpty((JArray)REST.Get("sequence")["fieldOfView"]);
            // Moving the scrubber to 40, outside the area, must clear the track the game holds.
            Ui.Run(() => View.ScrubberPosition = 40f);
            Assert.Null(REST.Get("sequence")["fieldOfView"]);
        }

        [Fact]
        public void SavedSequenceListedFromTheFolderLoadsOntoTheTracks()
        {
            var file = Path.Combine("Sequences", "saved.json");
            var saved = new Sequence { sunDirection = new System.Collections.Generic.List<Keyframe> { new Keyframe(7, "snap", new Vector3(1, 0, 1)) } };
            // Unset tracks are written as [] rather than null, as in the file-loading rule test.
            File.WriteAllText(file, JsonHandler.Serialize(saved).Replace("null", "[]"));
            var sequences = App.Control<MetroComboBox>(Timeline, "cboSequences");
            // The combo box lists the file by name without its extension and picks up a file added
            // to the folder.
            Assert.True(Ui.WaitFor(() => sequences.Items.Contains("saved")), "the list follows the folder");
            Ui.Run(() => sequences.SelectedItem = "saved");
            var key = Track("Sun Direction").Keyframes.Single();
            Assert.Equal(new Vector3(1, 0, 1), key.Data);

            Ui.Run(() => App.Control<MetroButton>(Timeline, "btnNewSequence").PerformClick());
            Assert.Empty(Track("Sun Direction").Keyframes);
            File.Delete(file);
            Assert.True(Ui.WaitFor(() => !sequences.Items.Contains("saved")), "a deleted file leaves the list");
        }

        [Fact]
        public void PlayKeyframesRewindsPlaysAndStopsAtTheLastKey()
        {
            Ui.Run(() => App.Control<MetroButton>(Timeline, "btnNewSequence").PerformClick());
            // Speed 4 lets the three seconds from 200 to 203 play out quickly.
            GamePlayback(true, 0, 4);
            AddKey("Skybox Radius", 200);
            AddKey("Skybox Radius", 203);
            var start = 0f;
            var end = 0f;
            // After the new sequence, the range comes from these two keys: 200 to 203.
            Sequence.GetStartEndTime(ref start, ref end);
            var play = App.Control<MetroButton>(Timeline, "btnPlay");
            var colouredOffUiThread = false;
            // Records whether the button's colour was ever changed from a thread other than the UI
            // thread.
            play.BackColorChanged += (sender, e) => colouredOffUiThread |= play.InvokeRequired;
            Ui.Run(() => Ui.Call(Timeline, "hkPlayKeyframes", 0f));
            Assert.True(Ui.WaitFor(() => (bool)REST.Get("playback")["paused"] == false), "plays");
            Assert.True(Ui.WaitFor(() => play.BackColor != Timeline.BackColor), "the play button shows playback");
            Assert.False(colouredOffUiThread);
            // Playback must start from the first key's time, allowing a 1-second margin.
            Assert.True((float)REST.Get("playback")["time"] >= start - 1f);
            Assert.True(Ui.WaitFor(() => REST.Get("sequence")["skyboxRadius"] != null), "the keys are sent");
            // Reaching the last key must both stop the scrubber there and clear the sequence on
            // the game; the wait is raised to 20 seconds.
            Assert.True(Ui.WaitFor(() => View.ScrubberPosition >= end && REST.Get("sequence")["skyboxRadius"] == null, 20000), "stops at the last key");
            // Pausing at the reached time with speed 1 leaves the game in a steady state.
            GamePlayback(true, View.ScrubberPosition, 1);
        }

        [Fact]
        public void SavedTrackSettingsShapeTheTimeline()
        {
            var settings = App.Part<Settings>("_toolSettings");
            Ui.Run(() =>
            {
                App.Menu(App.Main, "settingsToolStripMenuItem").PerformClick();
                App.Control<MetroTabControl>(settings, "metroTabControl").SelectedIndex = 0;
                var tracks = App.Control<System.Windows.Forms.CheckedListBox>(settings, "trackCheckedListBox");
                tracks.SelectedIndex = tracks.Items.IndexOf("Far Clip");
                // Moving Far Clip up one place puts it ahead of Near Clip, as checked below.
                App.Control<MetroButton>(settings, "btnTrackUp").PerformClick();
                // Unchecking DOF Far is expected to hide its track and leave its list in the
                // sequence null.
                tracks.SetItemChecked(tracks.Items.IndexOf("DOF Far"), false);
                App.Control<MetroToggle>(settings, "toggleShowAddKeyframe").Checked = true;
                var blend = App.Control<MetroComboBox>(settings, "cboDefaultBlend");
                blend.SelectedIndex = blend.Items.IndexOf("snap");
                App.Control<MetroButton>(settings, "btnSaveSettings").PerformClick();
            });
            var names = View.Tracks.Select(t => t.TrackName).ToList();
            Assert.True(names.IndexOf("Far Clip") < names.IndexOf("Near Clip"), "track order");
            Assert.False(Track("DOF Far").IsShown);
            Assert.Null(Sequence.Instance.depthOfFieldFar);
            Assert.True(View.ShowAddKeyframeOnTrack);
            // A new key must take "snap", the default blend chosen above.
            AddKey("Skybox Offset", 3);
            Assert.Equal("snap", Track("Skybox Offset").Keyframes.Single(k => k.Time == 3f).Blend);

            // The saved settings file is read relative to the working folder that Ui sets for the
            // tests.
            var file = JObject.Parse(File.ReadAllText("settings/config.json"));
            Assert.Equal("snap", (string)file["timelineSettings"]["DefaultBlend"]);
            Assert.True((bool)file["timelineSettings"]["ShowAddKeyframeButton"]);
            Assert.False((bool)file["tracks"].Single(t => (string)t["TrackName"] == "DOF Far")["TrackEnabled"]);
        }
    }
}
