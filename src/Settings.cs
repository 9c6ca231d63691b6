/*
 * Loads, edits and saves the timeline and track settings for the dialog that the designer file
 * lays out. The constructor fills the blend list from the Blend enum names. It then restores
 * tracks and timeline values from a JSON config, or, when that file is absent, adds a fixed list
 * of checked tracks and writes the file at once. TimelineSettings.Tracks and CheckedTracks point
 * at the list box's own collections, so reordering or checking tracks shows through
 * TimelineSettings even before a save. Saving copies control values into TimelineSettings, stores
 * the tracks in display order, writes the config and raises the update callback.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using static CreatorSuiteAPI.ReplayAPI.Sequence;
using CreatorSuite.Core.Shared.JSON.Handler;
using MetroFramework.Forms;

namespace CreatorSuiteAPI
{
    public partial class Settings : MetroForm
    {
        public static HotkeyManager HotkeyManager => HotkeyManager.GetInstance();
        private readonly EventHandler _updateCallback;
        public TimelineSettings TimelineSettings;
        /// <summary>
        /// The path is built from the process's working directory at the time the form is created,
        /// so a different working directory reads and writes a different config.
        /// </summary>
        private readonly string SettingsConfig = Directory.GetCurrentDirectory() + "/settings/config.json";

        public Settings(EventHandler UpdateCallback)
        {
            _updateCallback = UpdateCallback;
            InitializeComponent();
            // The names are bound before LoadSettings runs so its IndexOf lookup can find a saved
            // blend name; index 0 stays selected when none matches.
            cboDefaultBlend.DataSource = Enum.GetNames(typeof(Blend));
            cboDefaultBlend.SelectedIndex = 0;

            _0._nA = false;
            _0._DA.BackColor = BackColor;

            hotkeyPanel.Controls.Add(_0._DA);

            // LoadSettings returns false only when the config file does not exist.
            if (!LoadSettings())
            {
                // TimelineSettings must exist before SaveSettings writes into it, and because it
                // holds the list box's collections, the 27 tracks added below appear in it too.
                TimelineSettings = new TimelineSettings
                {
                    Tracks = trackCheckedListBox.Items,
                    CheckedTracks = trackCheckedListBox.CheckedItems
                };
                trackCheckedListBox.Items.Add("Playback Speed", true);
                trackCheckedListBox.Items.Add("Camera Position", true);
                trackCheckedListBox.Items.Add("Camera Rotation", true);
                trackCheckedListBox.Items.Add("Field of View", true);
                trackCheckedListBox.Items.Add("Near Clip", true);
                trackCheckedListBox.Items.Add("Far Clip", true);
                trackCheckedListBox.Items.Add("Nav Grid Offset", true);
                trackCheckedListBox.Items.Add("Skybox Rotation", true);
                trackCheckedListBox.Items.Add("Skybox Radius", true);
                trackCheckedListBox.Items.Add("Skybox Offset", true);
                trackCheckedListBox.Items.Add("Sun Direction", true);
                trackCheckedListBox.Items.Add("Depth Fog Enable", true);
                trackCheckedListBox.Items.Add("Depth Fog Start", true);
                trackCheckedListBox.Items.Add("Depth Fog End", true);
                trackCheckedListBox.Items.Add("Depth Fog Intensity", true);
                trackCheckedListBox.Items.Add("Depth Fog Colour", true);
                trackCheckedListBox.Items.Add("Height Fog Enabled", true);
                trackCheckedListBox.Items.Add("Height Fog Start", true);
                trackCheckedListBox.Items.Add("Height Fog End", true);
                trackCheckedListBox.Items.Add("Height Fog Intensity", true);
                trackCheckedListBox.Items.Add("Height Fog Colour", true);
                trackCheckedListBox.Items.Add("DOF Enabled", true);
                trackCheckedListBox.Items.Add("DOF Circle", true);
                trackCheckedListBox.Items.Add("DOF Width", true);
                trackCheckedListBox.Items.Add("DOF Near", true);
                trackCheckedListBox.Items.Add("DOF Mid", true);
                trackCheckedListBox.Items.Add("DOF Far", true);
                // Writing the defaults immediately means the next launch takes the load path
                // instead.
                SaveSettings();
            }
        }

        private void SaveSettings()
        {
            // With the string-array DataSource, SelectedValue is the selected enum name; with no
            // selection the first name is stored.
            if (cboDefaultBlend.SelectedIndex != -1)
            {
                TimelineSettings.DefaultBlend = (string) cboDefaultBlend.SelectedValue;
            }
            else
            {
                TimelineSettings.DefaultBlend = (string)cboDefaultBlend.Items[0];
            }

            TimelineSettings.ShowAddKeyframeButton = toggleShowAddKeyframe.Checked;
            TimelineSettings.RewindTime = (float) nudRewindTime.Value;

            // The designer limits this control to 20 through 120, so the cast keeps that range.
            TimelineSettings.TimelineFPSCap = (int) nudTimelineFPSCap.Value;

            ToolSettings ts = new ToolSettings
            {
                timelineSettings = TimelineSettings,
                tracks = new List<TrackInfo>()
            };
            // Entries are saved in the current list order, so moves made with the up and down
            // buttons survive a reload.
            for (int i = 0; i < trackCheckedListBox.Items.Count; i++)
            {
                ts.tracks.Add(new TrackInfo
                {
                    TrackName = trackCheckedListBox.Items[i].ToString(),
                    TrackEnabled = trackCheckedListBox.GetItemChecked(i)
                });
            }

            var settingsFolder = Path.GetDirectoryName(SettingsConfig);
            if (!Directory.Exists(settingsFolder) && settingsFolder != null)
            {
                Directory.CreateDirectory(settingsFolder);
            }

            JsonHandler.SaveJson(SettingsConfig, ts);
        }

        private bool LoadSettings()
        {
            if (File.Exists(SettingsConfig))
            {
                ToolSettings savedSettings = JsonHandler.DeserializeFile<ToolSettings>(SettingsConfig);
                foreach (TrackInfo t in savedSettings.tracks)
                {
                    // Adding with the saved flag restores both the order and the check state of
                    // each track.
                    trackCheckedListBox.Items.Add(t.TrackName, t.TrackEnabled);
                }

                TimelineSettings = savedSettings.timelineSettings;
                toggleShowAddKeyframe.Checked = TimelineSettings.ShowAddKeyframeButton;

                // A stored blend name that is no longer a Blend member leaves the constructor's
                // index 0 in place.
                var defaultIndex = cboDefaultBlend.Items.IndexOf(TimelineSettings.DefaultBlend);
                    if(defaultIndex != -1)
                        cboDefaultBlend.SelectedIndex = defaultIndex;

                this.nudRewindTime.Value = (decimal) TimelineSettings.RewindTime;

                // The deserialized object is not tied to this list box, so its track collections
                // are re-pointed at the live ones.
                TimelineSettings.Tracks = trackCheckedListBox.Items;
                TimelineSettings.CheckedTracks = trackCheckedListBox.CheckedItems;

                // A config without a stored cap gets the control's designer value of 40 in memory;
                // it reaches the file on the next save.
                if (TimelineSettings.TimelineFPSCap.HasValue)
                {
                    this.nudTimelineFPSCap.Value = TimelineSettings.TimelineFPSCap.Value;
                }
                else
                {
                    TimelineSettings.TimelineFPSCap = (int) nudTimelineFPSCap.Value;
                }

                return true;
            }

            return false;
        }

        public void ReloadSettings()
        {
            // Only raises the callback with the current in-memory settings; the config file is not
            // read again.
            _updateCallback?.Invoke(this, null);
        }

        private void btnSaveSettings_Click(object sender, EventArgs e)
        {
            // Saving comes before the callback so that receivers see the updated TimelineSettings;
            // Hide keeps this instance and its state for reuse, since the designer turns off the
            // close box.
            SaveSettings();
            _updateCallback?.Invoke(this, null);
            _0._aA()._h();
            Hide();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Edits to the controls are not reverted, and track moves stay visible through
            // TimelineSettings.Tracks and are written by the next save.
            Hide();
        }

        private void btnTrackUp_Click(object sender, EventArgs e)
        {
            var index = trackCheckedListBox.SelectedIndex;
            if (index != -1 && index != 0)
            {
                // The item is re-inserted as its string, and its check state is read first because
                // RemoveAt discards it; for example, index 3 moves to 2 and the selection follows
                // it.
                var item = trackCheckedListBox.Items[index].ToString();
                var check = trackCheckedListBox.GetItemChecked(index);
                trackCheckedListBox.Items.RemoveAt(index);
                trackCheckedListBox.Items.Insert(index - 1, item);
                trackCheckedListBox.SetItemChecked(index - 1, check);
                trackCheckedListBox.SelectedIndex = index - 1;
            }
        }

        private void btnTrackDown_Click(object sender, EventArgs e)
        {
            var index = trackCheckedListBox.SelectedIndex;
            // The last row cannot move down; otherwise the item at index i is swapped with its
            // successor in the same way as the up move.
            if (index != -1 && index != trackCheckedListBox.Items.Count - 1)
            {
                var item = trackCheckedListBox.Items[index].ToString();
                var check = trackCheckedListBox.GetItemChecked(index);
                trackCheckedListBox.Items.RemoveAt(index);
                trackCheckedListBox.Items.Insert(index + 1, item);
                trackCheckedListBox.SetItemChecked(index + 1, check);
                trackCheckedListBox.SelectedIndex = index + 1;
            }
        }
    }
    /// <summary>
    /// Holds one blue, dark style manager in a static field, created when the class is first used.
    /// </summary>
    public static class CSStyleManager {
        public static MetroFramework.Components.MetroStyleManager StyleManager = new MetroFramework.Components.MetroStyleManager {
            Style = MetroFramework.MetroColorStyle.Blue,
            Theme = MetroFramework.MetroThemeStyle.Dark
        };
    }
}
