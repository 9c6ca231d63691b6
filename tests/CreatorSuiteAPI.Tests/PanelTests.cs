/*
 * Drives each docked panel of the shared main window and checks the game's state through REST: a
 * change made in a control must reach the game, and a change posted to the game must show in the
 * control after Update UI is clicked. The recording tests set the start and end fields, press the
 * record buttons and read the game's recording state; the sequence test adds two keyframes to a
 * new sequence and expects the recording range to follow them. The folder link test names a
 * temporary file in EXPLORER_LOG and waits for it to mention a file placed in Recordings.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework.Controls;
using Xunit;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// Visibility, Game Settings, Particle List and Recording against the game.
    /// </summary>
    public class PanelTests
    {
        [Fact]
        public void VisibilityCheckBoxSwitchesTheGameFlagAndFollowsItAfterUpdateUI()
        {
            var visibility = App.Part<Visibility>("_visibility");
            var fogOfWar = App.Control<MetroCheckBox>(visibility, "chkShowFogOfWar");
            // The state before the change, so the test can toggle from either value and later put
            // the original back.
            var before = Ui.Run(() => fogOfWar.Checked);
            Ui.Run(() => fogOfWar.Checked = !before);
            // There is no wait here: the game must hold the new value as soon as the Checked
            // setter has run.
            Assert.Equal(!before, (bool)REST.Get("render")["fogOfWar"]);

            // The old value is set in the game directly, not through the box, and Update UI must
            // then bring the box back to it.
            REST.Post("render", new { fogOfWar = before });
            Ui.Run(() => App.Menu(App.Main, "updateUIToolStripMenuItem").PerformClick());
            Assert.True(Ui.WaitFor(() => fogOfWar.Checked == before), "the check box follows the game");
        }

        [Fact]
        public void GameSettingsFieldsAndSunPadChangeTheGame()
        {
            var gameSettings = App.Part<GameSettings>("_gameSettings");
            var fieldOfView = App.Control<MetroNumericUpDown>(gameSettings, "nudFieldOfView");
            // The decimal 72.5 in the field must arrive in the game as the double 72.5.
            Ui.Run(() => fieldOfView.Value = 72.5m);
            Assert.Equal(72.5, (double)REST.Get("render")["fieldOfView"]);

            REST.Post("render", new { farClip = 4321.5 });
            Ui.Run(() => App.Menu(App.Main, "updateUIToolStripMenuItem").PerformClick());
            Assert.True(Ui.WaitFor(() => App.Control<MetroNumericUpDown>(gameSettings, "nudFarClip").Value == 4321.5m), "the field follows the game");

            var pad = App.Control<SunDirectionUI>(gameSettings, "_sunDirectionUI");
            var picture = App.Control<PictureBox>(pad, "picSunDirection");
            Ui.Run(() =>
            {
                // The pad's mouse handlers are called by name: a press at the picture's top left,
                // then a move to a quarter of its width and its full height. The game's sun
                // direction must then read x 0.5 and z 1.0, to two decimal places.
                Ui.Call(pad, "PicSunDirection_MouseDown", picture, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Ui.Call(pad, "PicSunDirection_MouseMove", picture, new MouseEventArgs(MouseButtons.Left, 0, picture.Width / 4, picture.Height, 0));
            });
            var sun = REST.Get("render")["sunDirection"];
            Assert.Equal(0.5, (double)sun["x"], 2);
            Assert.Equal(1.0, (double)sun["z"], 2);
        }

        [Fact]
        public void ParticleListShowsTheGameParticlesAndSwitchesThem()
        {
            var particleList = App.Part<ParticleList>("_particleList");
            Ui.Run(() => App.Menu(App.Main, "gamesToolStripMenuItem").DropDownItems[0].PerformClick());
            var panel = App.Control<MetroPanel>(particleList, "pnlParticles");
            var game = REST.Get("particles");
            // game.Count is the number of particles the game reports; the panel must hold one
            // check box for each.
            Assert.True(Ui.WaitFor(() => panel.Controls.Count == game.Count), "a check box a particle");
            var first = Ui.Run(() => panel.Controls.Cast<MetroCheckBox>().First());
            // A box's text is its particle's key in the game's list, and its check must match that
            // particle's state.
            Assert.Equal((bool)game[first.Text], Ui.Run(() => first.Checked));
            Ui.Run(() => first.Checked = !first.Checked);
            Assert.Equal(Ui.Run(() => first.Checked), (bool)REST.Get("particles")[first.Text]);
        }

        [Fact]
        public void RecordRunsTheGamesRecordingOverTheFieldsRange()
        {
            var recording = App.Part<RecordingSettings>("_recordingSettings");
            var settingsPanel = App.Control<MetroPanel>(recording, "panelRecordingSettings");
            Ui.Run(() =>
            {
                recording.Activate();
                // A start of 20 with an end of 10 gives no range, so after the click and a pause
                // the game must not be recording.
                App.Control<MetroNumericUpDown>(recording, "nudStartTime").Value = 20;
                App.Control<MetroNumericUpDown>(recording, "nudEndTime").Value = 10;
                App.Control<MetroButton>(recording, "btnRecord").PerformClick();
            });
            Thread.Sleep(500);
            Assert.False((bool)REST.Get("recording")["recording"]);

            Ui.Run(() =>
            {
                // With the end at 21 the range runs from 20 to 21. The game must be recording
                // while the progress panel shows, and once the settings panel returns it must have
                // stopped with current time 21, to one decimal place.
                App.Control<MetroNumericUpDown>(recording, "nudEndTime").Value = 21;
                App.Control<MetroButton>(recording, "btnRecord").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => App.Control<MetroPanel>(recording, "panelRecording").Visible), "the progress panel shows");
            Assert.True((bool)REST.Get("recording")["recording"]);
            Assert.True(Ui.WaitFor(() => settingsPanel.Visible, 5000), "the settings panel comes back");
            var game = REST.Get("recording");
            Assert.False((bool)game["recording"]);
            Assert.Equal(21.0, (double)game["currentTime"], 1);
        }

        [Fact]
        public void StopRecordingEndsARecordingEarly()
        {
            var recording = App.Part<RecordingSettings>("_recordingSettings");
            Ui.Run(() =>
            {
                recording.Activate();
                App.Control<MetroNumericUpDown>(recording, "nudStartTime").Value = 10;
                // A range from 10 to 500 is long; after Stop the settings panel must return with
                // the game's current time still below 100.
                App.Control<MetroNumericUpDown>(recording, "nudEndTime").Value = 500;
                App.Control<MetroButton>(recording, "btnRecord").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => App.Control<MetroPanel>(recording, "panelRecording").Visible), "the progress panel shows");
            Ui.Run(() => App.Control<MetroButton>(recording, "btnStopRecording").PerformClick());
            Assert.True(Ui.WaitFor(() => App.Control<MetroPanel>(recording, "panelRecordingSettings").Visible, 5000), "the settings panel comes back");
            Assert.True((double)REST.Get("recording")["currentTime"] < 100);
        }

        [Fact]
        public void RecordSequenceTakesTheKeyframesRange()
        {
            var recording = App.Part<RecordingSettings>("_recordingSettings");
            var timeline = App.Part<Timeline>("_timeline");
            var view = App.Control<TimelineView>(timeline, "timelineView");
            // The Nav Grid Offset track's index in the view, passed in the keyframe events below.
            var track = view.Tracks.IndexOf(view.Tracks.Single(t => t.TrackName == "Nav Grid Offset"));
            Ui.Run(() =>
            {
                App.Control<MetroButton>(timeline, "btnNewSequence").PerformClick();
                // Keyframes at 600 and 601 are added to the new sequence by calling the timeline's
                // handler directly with the view as sender.
                Ui.Call(timeline, "timelineView_KeyframeAdded", view, new KeyframeAddedEventArgs(track, 600));
                Ui.Call(timeline, "timelineView_KeyframeAdded", view, new KeyframeAddedEventArgs(track, 601));
                recording.Activate();
                // Record Sequence takes its range from the keyframes: the game must record from
                // 600 to 601, and afterwards the start field must read 600.
                App.Control<MetroButton>(recording, "btnRecordSequence").PerformClick();
            });
            Assert.True(Ui.WaitFor(() => (float?)REST.Get("recording")["startTime"] == 600f), "the recording starts at the first key");
            Assert.Equal(601f, (float)REST.Get("recording")["endTime"]);
            Assert.True(Ui.WaitFor(() => App.Control<MetroPanel>(recording, "panelRecordingSettings").Visible, 5000), "the settings panel comes back");
            Assert.Equal(600m, Ui.Run(() => App.Control<MetroNumericUpDown>(recording, "nudStartTime").Value));
        }

        [Fact]
        public void FolderLinkListsTheRecordingFolder()
        {
            // The variable is set for this process, so processes it starts afterwards inherit it;
            // the test then waits for the file's text to name take.webm.
            var log = Path.GetTempFileName();
            Environment.SetEnvironmentVariable("EXPLORER_LOG", log);
            var recording = App.Part<RecordingSettings>("_recordingSettings");
            var link = App.Control<MetroLink>(recording, "linkRecordingDirectory");
            // An empty take.webm is written into Recordings under the working directory;
            // WriteAllText does not create the folder, so it must already exist.
            File.WriteAllText(Path.Combine("Recordings", "take.webm"), "");
            Ui.Run(() =>
            {
                recording.Activate();
                link.PerformClick();
            });
            Assert.True(Ui.WaitFor(() => File.ReadAllText(log).Contains("take.webm")), "the folder is listed");
        }
    }
}
