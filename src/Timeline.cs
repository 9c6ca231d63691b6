/*
 * Runs a dockable timeline editor for camera and scene keyframes, one track per property in a
 * TimelineView. The lists of shown, enabled tracks are handed to the shared Sequence.Instance, so
 * edits in the view reach the sequence without copying. Playback position, speed and length are
 * data-bound to the PlaybackData singleton, and RenderData supplies the values a new key captures.
 * Each edit first pushes a deep copy of all tracks onto the undo stack and clears redo, so undo
 * and redo swap whole snapshots. The UpdateKeyframes flag is passed to every
 * Sequence.UpdateKeyframes call and is switched by the play, pause and stop buttons, hotkeys,
 * keyframe playback and the scrubber lying inside a selected time range.
 */
using CreatorSuite.Core.Shared.JSON.Handler;
using CreatorSuite.HotkeyManager;
using CreatorSuiteAPI.ReplayAPI;
using CreatorSuiteAPI.Utility;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Drawing;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Vector3 = CreatorSuite.Core.Shared.Math.Vector3;

namespace CreatorSuiteAPI
{
    public partial class Timeline : DockableMetroForm
    {
        #region Variables
        /// <summary>
        /// Undo and redo hold whole-timeline snapshots made by CloneKeyframesFromTracks, each stack
        /// built with a size of 20. Every new edit clears Redo, so redo only works straight after
        /// one or more undos.
        /// </summary>
        private readonly LimitedSizeStack<Sequence> Undo = new LimitedSizeStack<Sequence>(20);
        private readonly LimitedSizeStack<Sequence> Redo = new LimitedSizeStack<Sequence>(20);
        /// <summary>
        /// Both are shared singletons; the constructor binds controls to PlaybackData properties,
        /// so values set here and by other code show up in those controls.
        /// </summary>
        private readonly PlaybackData _playbackData = PlaybackData.Instance;
        private readonly RenderData _renderData = RenderData.Instance;
        /// <summary>
        /// Public flag that is true while the save dialog is open and the file is being written,
        /// and false otherwise.
        /// </summary>
        public bool Saving = false;
        private bool _updateKeyframes = false;
        /// <summary>
        /// The setter ignores false while keyframe playback runs, so only StopKeyframes, which
        /// clears _playKeyframes first, can turn it off then. It also ignores every value while
        /// PlaybackData.Paused is null. When on, the play button is highlighted if playback runs
        /// and the pause button if paused; when off, neither is highlighted.
        /// </summary>
        private bool UpdateKeyframes
        {
            get { return _updateKeyframes; }
            set
            {
                // Returning here leaves both the stored flag and the button colours as they were,
                // which is why callers compare the flag before and after.
                if ((!value && _playKeyframes) || _playbackData.Paused == null)
                    return;
                _updateKeyframes = value;
                if (_updateKeyframes)
                {
                    // Paused is known to be non-null here because of the check above.
                    if (_playbackData.Paused.Value)
                    {
                        btnPlay.BackColor = BackColor;
                        btnPause.BackColor = MetroPaint.GetStyleColor(Style);
                    }
                    else
                    {
                        btnPlay.BackColor = MetroPaint.GetStyleColor(Style);
                        btnPause.BackColor = BackColor;
                    }
                }
                else
                {
                    btnPlay.BackColor = BackColor;
                    btnPause.BackColor = BackColor;
                }
            }
        }

        /// <summary>
        /// The selected time range, always stored with start not after end; equal values mean no
        /// range is selected.
        /// </summary>
        private float _selectedStartTime = 0;
        private float _selectedEndTime = 0;
        /// <summary>
        /// Bounds of a running keyframe playback, -1 when none runs; PlayKeyframes fills them and
        /// StopKeyframes resets them.
        /// </summary>
        private float _playStartTime = -1;
        private float _playEndTime = -1;
        /// <summary>
        /// True from the moment PlayKeyframes' background task finds seeking done until
        /// StopKeyframes; while true, the scrubber reaching _playEndTime ends playback.
        /// </summary>
        private bool _playKeyframes = false;
        /// <summary>
        /// Callers see -1 from these while no keyframe playback is running.
        /// </summary>
        public float SequenceStartTime { get { return _playStartTime; } }
        public float SequenceEndTime { get { return _playEndTime; } }
        /// <summary>
        /// Set while PlayKeyframes waits for seeking to end, so further play requests are dropped
        /// instead of starting a second wait.
        /// </summary>
        private bool _activatingKeyframes = false;
        /// <summary>
        /// Return point of a play-button session, -1 when none is active. While it is not -1, the
        /// scrubber no longer switches UpdateKeyframes by the selected range, and dragging the
        /// scrubber with the mouse moves the return point.
        /// </summary>
        private float _playButtonTime = -1;
        /// <summary>
        /// How far before the start PlayKeyframes rewinds, on the playback clock; UpdateSettings
        /// replaces it.
        /// </summary>
        private float RewindTime = 4.0f;
        /// <summary>
        /// Deep copy of the keys selected at the last copy, grouped by track; null means there is
        /// nothing to paste.
        /// </summary>
        private Sequence CopiedKeyframes = null;
        /// <summary>
        /// Blend name given to every new key; UpdateSettings replaces it with any non-blank
        /// setting.
        /// </summary>
        private string _defaultBlend = "creatorsuite";
        /// <summary>
        /// Sequence files live in a Sequences folder under the working directory as it was when the
        /// form was created.
        /// </summary>
        private readonly string _sequenceFolder = Directory.GetCurrentDirectory() + "/" + "Sequences/";

        #endregion

        #region Startup
        /// <summary>
        /// Every top-level control joins the shared style manager. The blend list is filled from
        /// the names of Sequence.Blend, so combo positions follow that enum.
        /// </summary>
        public Timeline()
        {
            InitializeComponent();
            StyleManager = CSStyleManager.StyleManager;
            foreach (Control ctrl in Controls)
            {
                StyleManager.AddControl(ctrl);
            }
            cboBlend.DataSource = Enum.GetNames(typeof(Sequence.Blend));
            // Bindings push control changes to PlaybackData as soon as the property changes, and
            // PlaybackData changes back into the controls.
            nudPlaybackSpeed.DataBindings.Add("Value", _playbackData, "Speed", true, DataSourceUpdateMode.OnPropertyChanged);
            timelineView.DataBindings.Add("ScrubberPosition", _playbackData, "Time", true, DataSourceUpdateMode.OnPropertyChanged);
            // Both the trackbar and the timeline take their maximum from the playback length, so
            // the two scales stay equal.
            trackbarTime.DataBindings.Add("Maximum", _playbackData, "Length", true, DataSourceUpdateMode.OnPropertyChanged);
            timelineView.DataBindings.Add("TimelineMaximum", _playbackData, "Length", true, DataSourceUpdateMode.OnPropertyChanged);
            // The trackbar and the scrubber feed each other: moving the trackbar sets the scrubber
            // and playback time, and a scrubber change moves the trackbar.
            trackbarTime.ValueChanged += trackbarTime_ValueChanged;
            timelineView.ScrubberPositionChanged += timelineView_ScrubberPositionChanged;
            timelineView.ScrubberPositionChangedMouseEvent += timelineView_ScrubberPositionChangesMouseEvent;
            timelineView.SelectedKeyframesChanged += timelineView_SelectedKeyframesChanged;
            timelineView.KeyframeAdded += timelineView_KeyframeAdded;
            timelineView.KeyframesPreMoved += timelineView_KeyframesPreMoved;
            timelineView.KeyframesMoved += timelineView_KeyframesMoved;
            timelineView.SelectedAreaChanged += timelineView_SelectedAreaChanged;
            timelineView.TrackDisabledChanged += timelineView_TrackDisabledChanged;
            timelineView.KeyframesDoubleClicked += timelineView_KeyframeDoubleClicked;

            // The folder must exist before the watcher is made, since FileSystemWatcher rejects a
            // missing path.
            if (!Directory.Exists(_sequenceFolder))
                Directory.CreateDirectory(_sequenceFolder);

            // The watcher raises its events on a worker thread, which is why
            // SequenceFolder_Updated marshals to the UI thread. Only creation, rename and deletion
            // refresh the list; edits to a file's contents raise no event here.
            FileSystemWatcher watcher = new FileSystemWatcher(_sequenceFolder, "*.json")
            {
                IncludeSubdirectories = false,
            };
            watcher.Created += SequenceFolder_Updated;
            watcher.Renamed += SequenceFolder_Updated;
            watcher.Deleted += SequenceFolder_Updated;
            watcher.EnableRaisingEvents = true;

            // UpdateSequenceList detaches this handler while it rebuilds the items, so filling the
            // list never loads a file.
            cboSequences.SelectedIndexChanged += cboSequences_SelectedIndexChanged;
            UpdateSequenceList();

            // The value editors are wired after InitializeComponent has set their designer values,
            // so those first assignments push no undo snapshots.
            colorBox.SelectedColorChanged += colorBox_SelectedColorChanged;
            nudTime.ValueChanged += nudTime_ValueChanged;
            nudFloat.ValueChanged += nudFloat_ValueChanged;
            toggleBool.CheckedChanged += toggleBool_CheckedChanged;
            nudX.ValueChanged += nudX_ValueChanged;
            nudY.ValueChanged += nudY_ValueChanged;
            nudZ.ValueChanged += nudZ_ValueChanged;
            cboBlend.SelectedIndexChanged += cboBlend_SelectedIndexChanged;


            // Each keyframe hotkey adds a key to the named track at the current playback time; the
            // track names it passes on must match the strings in GetTrackCallback and the other
            // track switches exactly.
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Camera Position", AddCameraPositionKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Camera Rotation", AddCameraRotationKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Field of View", AddFieldOfViewKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Near Clip", AddNearClipKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Far Clip", AddFarClipKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Playback Speed", AddPlaybackSpeedKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe NavGrid", AddNavGridKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Skybox Rotation", AddSkyboxRotationKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Skybox Radius", AddSkyboxRadiusKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Skybox Offset", AddSkyboxOffsetKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Sun Direction", AddSunDirectionKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Depth Fog Enable", AddDepthFogEnableKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Depth Fog Start", AddDepthFogStartKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Depth Fog End", AddDepthFogEndKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Depth Fog Intensity", AddDepthFogIntensityKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Depth Fog Colour", AddDepthFogColourKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Height Fog Enable", AddHeightFogEnableKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Height Fog Start", AddHeightFogStartKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Height Fog End", AddHeightFogEndKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Height Fog Intensity", AddHeightFogIntensityKeyframe, true, false, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe Height Fog Colour", AddHeightFogColourKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Enabled", AddDOFEnableKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Circle", AddDOFCircleKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Width", AddDOFWidthKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Near", AddDOFNearKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Mid", AddDOFMidKeyframe, true, true, true);
            Hotkeys.RegisterHotkey("Keyframes", "Keyframe DOF Far", AddDOFFarKeyframe, true, true, true);
            Hotkeys.RegisterHotkeyCategory("Keyframes");

            // Toggles pause, registered by key string instead of by category and display name.
            Hotkeys.RegisterHotkey(PauseUnpause, "None,Space", true, true, true);

            // Clear, select-all and delete act only while the timeline has focus, and copy only
            // while it is the active control; seek, undo, redo and paste act regardless.
            Hotkeys.RegisterHotkey("Timeline", "Play Keyframes", hkPlayKeyframes, true, true, true);
            Hotkeys.RegisterHotkey("Timeline", "Stop Keyframes", hkStopKeyframes, true, true, true);
            Hotkeys.RegisterHotkey("Timeline", "Play/Stop Keyframes (No Rewind)", hkToggleKeyframes, true, true, true);
            Hotkeys.RegisterHotkey("Timeline", "Clear All Keyframes", ClearAllKeyframes, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Select All Keyframes", SelectAllKeyframes, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Seek To Selected/Hovered", SeekToKeyframe, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Delete Selected Keyframes", DeleteSelectedKeyframes, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Undo Changes", UndoChanges, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Redo Changes", RedoChanges, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Copy Keyframes", CopyKeyframes, true, true, false);
            Hotkeys.RegisterHotkey("Timeline", "Paste Keyframes", PasteKeyframes, true, true, false);
            Hotkeys.RegisterHotkeyCategory("Timeline");
        }
        #endregion

        #region Sequence Functions
        /// <summary>
        /// Loads the chosen file into Sequence.Instance and redraws the view. Index -1 means
        /// nothing is chosen, as after the list is cleared.
        /// </summary>
        private void cboSequences_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = cboSequences.SelectedIndex;
            if (index == -1)
                return;
            // The path is rebuilt from the folder, the item text and .json, so a file deleted
            // since the last refresh is skipped without error.
            string fileName = _sequenceFolder + cboSequences.Items[index] + ".json";
            if (File.Exists(fileName))
            {
                Sequence.Instance.LoadKeyframes(fileName);
                timelineView.Invalidate();
            }
        }

        /// <summary>
        /// Rebuilds the list from the .json files in the folder. Clearing the items also drops the
        /// selection, so after a refresh no sequence is shown as chosen.
        /// </summary>
        void UpdateSequenceList()
        {
            cboSequences.SelectedIndexChanged -= cboSequences_SelectedIndexChanged;
            cboSequences.Items.Clear();
            var files = Directory.GetFiles(_sequenceFolder, "*.json");
            // The drop-down starts at the combo's width and widens to the widest file name
            // measured in the small regular combo font.
            cboSequences.DropDownWidth = cboSequences.Width;
            foreach (var file in files)
            {
                var key = Path.GetFileNameWithoutExtension(file);
                int textWidth = TextRenderer.MeasureText(key, MetroFonts.ComboBox(MetroComboBoxSize.Small, MetroComboBoxWeight.Regular)).Width;
                if (textWidth > cboSequences.DropDownWidth)
                    cboSequences.DropDownWidth = textWidth;
                cboSequences.Items.Add(key);
            }
            cboSequences.SelectedIndexChanged += cboSequences_SelectedIndexChanged;
        }

        /// <summary>
        /// Invoke runs the rebuild on the form's thread and holds the watcher's thread until it
        /// finishes.
        /// </summary>
        private void SequenceFolder_Updated(object sender, FileSystemEventArgs e)
        {
            this.Invoke(new MethodInvoker(UpdateSequenceList));
        }

        /// <summary>
        /// Sets the chosen blend on every selected key after taking an undo snapshot.
        /// timelineView_SelectedKeyframesChanged detaches this handler while it shows a key's
        /// blend, so displaying a selection records no edit.
        /// </summary>
        private void cboBlend_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cboBlend.SelectedIndex == -1)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var key in timelineView.SelectedKeyframes)
            {
                // With a string array as DataSource, SelectedValue is the blend name itself.
                key.Blend = (string)cboBlend.SelectedValue;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }
        #endregion

        #region HotKeyManager
        /// <summary>
        /// Plays the whole sequence from its start, rewinding by RewindTime and unpausing first.
        /// </summary>
        private void hkPlayKeyframes(float dt)
        {
            PlayKeyframes(false, true, true);
        }
        /// <summary>
        /// Turns keyframe driving on or off without seeking or touching pause. Turning off resets
        /// _playButtonTime to -1 so the selected range governs UpdateKeyframes again.
        /// </summary>
        private void hkToggleKeyframes(float dt)
        {
            if (UpdateKeyframes)
            {
                _playButtonTime = -1f;
                StopKeyframes();
            }
            else
            {
                // Turning on needs a REST connection; turning off does not.
                if (!REST.Connected)
                    return;
                // A value other than -1 marks a play-button session, so scrubber moves no longer
                // re-check the selected range and switch keyframes off; stop then returns to 0
                // unless the scrubber was dragged.
                _playButtonTime = 0;
                UpdateKeyframes = true;
                Sequence.UpdateKeyframes(UpdateKeyframes);
            }
        }
        private void hkStopKeyframes(float dt)
        {
            StopKeyframes();
        }

        /// <summary>
        /// Empties every track after a snapshot, so one undo restores them all.
        /// </summary>
        private void ClearAllKeyframes(float dt)
        {
            if (!timelineView.IsFocused)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            // The selection is cleared along with the keys so no removed key stays selected.
            timelineView.SelectedKeyframes.Clear();
            foreach (var track in timelineView.Tracks)
            {
                track.Keyframes.Clear();
            }
            timelineView.Invalidate();
            // Called directly with nulls to refresh the value panel; the handler ignores its
            // arguments, and with nothing selected it hides the panel.
            timelineView_SelectedKeyframesChanged(null, null);
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Marks every key in every track selected and lists it in the view's selection, which is
        /// cleared first so no key appears twice.
        /// </summary>
        private void SelectAllKeyframes(float dt)
        {
            if (!timelineView.IsFocused)
                return;
            timelineView.SelectedKeyframes.Clear();
            foreach (var track in timelineView.Tracks)
            {
                foreach (var key in track.Keyframes)
                {
                    key.Selected = true;
                    timelineView.SelectedKeyframes.Add(key);
                }
            }
            timelineView.Invalidate();
            timelineView_SelectedKeyframesChanged(null, null);
        }

        /// <summary>
        /// Moves playback time to the hovered key, or with none hovered to the earliest selected
        /// key; with neither, time stays as it was. In every case it then sends the keyframes and
        /// calls UpdateKeyframes with false.
        /// </summary>
        private void SeekToKeyframe(float dt)
        {
            if (timelineView.CurrentHoveredKeyframe != null)
            {
                _playbackData.Time = timelineView.CurrentHoveredKeyframe.Time;
            }
            else if (timelineView.SelectedKeyframes.Count > 0)
            {
                // Linear scan for the earliest time; with selected keys at 8, 3 and 5 it seeks to
                // 3.
                var lowest = timelineView.SelectedKeyframes[0].Time;
                foreach (var key in timelineView.SelectedKeyframes)
                {
                    if (key.Time < lowest)
                        lowest = key.Time;
                }
                _playbackData.Time = lowest;
            }
            Sequence.SendKeyframes();
            Sequence.UpdateKeyframes(false);
        }
        /// <summary>
        /// Removes each selected key from the first track that holds it, then empties the
        /// selection, after one snapshot for the whole delete.
        /// </summary>
        private void DeleteSelectedKeyframes(float dt)
        {
            if (!timelineView.IsFocused)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var key in timelineView.SelectedKeyframes)
            {
                foreach (var track in timelineView.Tracks)
                {
                    // Keys are matched by Contains, so by the Keyframe type's Equals.
                    if (track.Keyframes.Contains(key))
                    {
                        track.Keyframes.Remove(key);
                        break;
                    }
                }
            }
            timelineView.SelectedKeyframes.Clear();
            timelineView.Invalidate();
            timelineView_SelectedKeyframesChanged(null, null);
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Keeps deep clones of the selected keys, grouped by track, only while the timeline is the
        /// active control; otherwise, or with nothing selected, the copied set is emptied.
        /// </summary>
        private void CopyKeyframes(float dt)
        {
            if (ActiveControl is MetroFramework.Controls.TimelineView)
                CopiedKeyframes = timelineView.SelectedKeyframes.Count == 0 ? null : CloneSelectedKeyframesFromTracks();
            else
                CopiedKeyframes = null;
        }
        /// <summary>
        /// Pastes the copied keys so the earliest lands at the mouse position over the timeline, or
        /// at the scrubber when the mouse is elsewhere, keeping their spacing. The pasted keys are
        /// added to their tracks and become the new selection, all as one undo step.
        /// </summary>
        private void PasteKeyframes(float dt)
        {
            if (CopiedKeyframes == null)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            // Each paste adds copies of its own, so keys pasted before are neither moved nor added
            // again.
            CopiedKeyframes = (Sequence)DeepClone(CopiedKeyframes);
            // MouseOverTime is -1 when the mouse is not over the timeline.
            float curTime = timelineView.MouseOverTime == -1f ? timelineView.ScrubberPosition : timelineView.MouseOverTime;
            timelineView.UnselectAllKeyframes();
            // Each call compares the first key of one list with the lowest time so far, with -1
            // standing for none yet.
            float copiedTime = -1f;
            copiedTime = GetLowestTime(CopiedKeyframes.playbackSpeed, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.cameraPosition, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.cameraRotation, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.fieldOfView, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.nearClip, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.farClip, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.navGridOffset, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.skyboxRotation, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.skyboxRadius, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.skyboxOffset, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.sunDirection, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthFogEnabled, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthFogStart, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthFogEnd, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthFogIntensity, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthFogColor, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.heightFogEnabled, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.heightFogStart, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.heightFogEnd, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.heightFogIntensity, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.heightFogColor, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldEnabled, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldCircle, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldWidth, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldNear, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldMid, copiedTime);
            copiedTime = GetLowestTime(CopiedKeyframes.depthOfFieldFar, copiedTime);
            // Shifts every copied key by curTime minus copiedTime: keys copied at 12 and 15 and
            // pasted with the mouse at 40 land at 40 and 43.
            UpdateSequence(CopiedKeyframes.playbackSpeed, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.cameraPosition, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.cameraRotation, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.fieldOfView, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.nearClip, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.farClip, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.navGridOffset, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.skyboxRotation, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.skyboxRadius, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.skyboxOffset, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.sunDirection, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthFogEnabled, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthFogStart, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthFogEnd, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthFogIntensity, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthFogColor, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.heightFogEnabled, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.heightFogStart, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.heightFogEnd, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.heightFogIntensity, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.heightFogColor, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldEnabled, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldCircle, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldWidth, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldNear, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldMid, copiedTime, curTime);
            UpdateSequence(CopiedKeyframes.depthOfFieldFar, copiedTime, curTime);

            // The pasted objects themselves join the selection, and CloneSelectedKeyframes already
            // marked them Selected, so the view shows them highlighted.
            AddToSelectedKeyframeList(CopiedKeyframes.playbackSpeed);
            AddToSelectedKeyframeList(CopiedKeyframes.cameraPosition);
            AddToSelectedKeyframeList(CopiedKeyframes.cameraRotation);
            AddToSelectedKeyframeList(CopiedKeyframes.fieldOfView);
            AddToSelectedKeyframeList(CopiedKeyframes.nearClip);
            AddToSelectedKeyframeList(CopiedKeyframes.farClip);
            AddToSelectedKeyframeList(CopiedKeyframes.navGridOffset);
            AddToSelectedKeyframeList(CopiedKeyframes.skyboxRotation);
            AddToSelectedKeyframeList(CopiedKeyframes.skyboxRadius);
            AddToSelectedKeyframeList(CopiedKeyframes.skyboxOffset);
            AddToSelectedKeyframeList(CopiedKeyframes.sunDirection);
            AddToSelectedKeyframeList(CopiedKeyframes.depthFogEnabled);
            AddToSelectedKeyframeList(CopiedKeyframes.depthFogStart);
            AddToSelectedKeyframeList(CopiedKeyframes.depthFogEnd);
            AddToSelectedKeyframeList(CopiedKeyframes.depthFogIntensity);
            AddToSelectedKeyframeList(CopiedKeyframes.depthFogColor);
            AddToSelectedKeyframeList(CopiedKeyframes.heightFogEnabled);
            AddToSelectedKeyframeList(CopiedKeyframes.heightFogStart);
            AddToSelectedKeyframeList(CopiedKeyframes.heightFogEnd);
            AddToSelectedKeyframeList(CopiedKeyframes.heightFogIntensity);
            AddToSelectedKeyframeList(CopiedKeyframes.heightFogColor);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldEnabled);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldCircle);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldWidth);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldNear);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldMid);
            AddToSelectedKeyframeList(CopiedKeyframes.depthOfFieldFar);

            // Appends rather than replaces, so the keys already on each track stay where they are.
            ApplySequenceToTracks(CopiedKeyframes, false);
            timelineView.Invalidate();
            // Refreshes the value panel for the pasted selection.
            timelineView_SelectedKeyframesChanged(null, null);
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        private void AddToSelectedKeyframeList(List<Keyframe> keyframes)
        {
            foreach (var key in keyframes)
            {
                timelineView.SelectedKeyframes.Add(key);
            }
        }

        /// <summary>
        /// Moves every key by newTime minus curTime in place; a null list gives back a fresh empty
        /// list and moves nothing.
        /// </summary>
        private List<Keyframe> UpdateSequence(List<Keyframe> keyframes, float curTime, float newTime)
        {
            if (keyframes == null)
                return new List<Keyframe>();
            foreach (var key in keyframes)
            {
                key.Time = key.Time - curTime + newTime;
            }
            return keyframes;
        }

        /// <summary>
        /// Returns the first key's time when it is below curTime or curTime is -1, else curTime
        /// unchanged; a null or empty list leaves curTime as is. Only index 0 is read, so the
        /// list's order decides which key counts.
        /// </summary>
        private float GetLowestTime(List<Keyframe> keyframes, float curTime)
        {
            if (keyframes == null)
                return curTime;
            if (keyframes.Count > 0 && (keyframes[0].Time < curTime || curTime == -1))
                curTime = keyframes[0].Time;
            return curTime;
        }

        /// <summary>
        /// Saves the present state to Redo, restores the latest snapshot by replacing every track's
        /// keys, and clears the selection. With an empty Undo nothing happens.
        /// </summary>
        private void UndoChanges(float dt)
        {
            if (Undo.Count == 0)
                return;
            Redo.Push(CloneKeyframesFromTracks());
            ApplySequenceToTracks(Undo.Pop());
            timelineView.UnselectAllKeyframes();
        }

        /// <summary>
        /// Mirror of UndoChanges: the present state goes to Undo and the latest redo snapshot
        /// replaces the tracks.
        /// </summary>
        private void RedoChanges(float dt)
        {
            if (Redo.Count == 0)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            ApplySequenceToTracks(Redo.Pop());
            timelineView.UnselectAllKeyframes();
        }
        /// <summary>
        /// Refreshes RenderData first so the track's callback captures current render values, then
        /// adds a key at the current playback time with the default blend. Without a playback time
        /// no key is added.
        /// </summary>
        private void AddKeyframe(string track)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            if (this._playbackData.Time != null)
            {
                _renderData.UpdateData();
                timelineView.AddKeyframe(track, this._playbackData.Time.Value, _defaultBlend);
            }
        }
        /// <summary>
        /// Hotkey callbacks receive a time step they do not use.
        /// </summary>
        private void AddDOFFarKeyframe(float dt) { AddKeyframe("DOF Far"); }
        /// <summary>
        /// This overload toggles pause through the pause button handler; the three-argument
        /// PlayKeyframes is what starts keyframe playback.
        /// </summary>
        private void PlayKeyframes(float dt) { btnPause_Click(null, null); }
        /// <summary>
        /// Flips pause only when its state is known; a null Paused is left alone.
        /// </summary>
        private void PauseUnpause(float dt) { if (this._playbackData.Paused != null) this._playbackData.Paused = !this._playbackData.Paused; }
        private void AddDOFMidKeyframe(float dt) { AddKeyframe("DOF Mid"); }
        private void AddDOFNearKeyframe(float dt) { AddKeyframe("DOF Near"); }
        private void AddDOFWidthKeyframe(float dt) { AddKeyframe("DOF Width"); }
        private void AddDOFCircleKeyframe(float dt) { AddKeyframe("DOF Circle"); }
        private void AddDOFEnableKeyframe(float dt) { AddKeyframe("DOF Enabled"); }
        private void AddHeightFogColourKeyframe(float dt) { AddKeyframe("Height Fog Colour"); }
        private void AddHeightFogIntensityKeyframe(float dt) { AddKeyframe("Height Fog Intensity"); }
        private void AddHeightFogEndKeyframe(float dt) { AddKeyframe("Height Fog End"); }
        private void AddHeightFogStartKeyframe(float dt) { AddKeyframe("Height Fog Start"); }
        /// <summary>
        /// Track names differ in wording (Enable, Enabled); each string must match the case in
        /// GetTrackCallback exactly.
        /// </summary>
        private void AddHeightFogEnableKeyframe(float dt) { AddKeyframe("Height Fog Enabled"); }
        private void AddDepthFogColourKeyframe(float dt) { AddKeyframe("Depth Fog Colour"); }
        private void AddDepthFogIntensityKeyframe(float dt) { AddKeyframe("Depth Fog Intensity"); }
        private void AddDepthFogEndKeyframe(float dt) { AddKeyframe("Depth Fog End"); }
        private void AddDepthFogStartKeyframe(float dt) { AddKeyframe("Depth Fog Start"); }
        private void AddDepthFogEnableKeyframe(float dt) { AddKeyframe("Depth Fog Enable"); }
        private void AddSunDirectionKeyframe(float dt) { AddKeyframe("Sun Direction"); }
        private void AddSkyboxOffsetKeyframe(float dt) { AddKeyframe("Skybox Offset"); }
        private void AddSkyboxRadiusKeyframe(float dt) { AddKeyframe("Skybox Radius"); }
        private void AddSkyboxRotationKeyframe(float dt) { AddKeyframe("Skybox Rotation"); }
        private void AddNavGridKeyframe(float dt) { AddKeyframe("Nav Grid Offset"); }
        private void AddPlaybackSpeedKeyframe(float dt) { AddKeyframe("Playback Speed"); }
        private void AddFarClipKeyframe(float dt) { AddKeyframe("Far Clip"); }
        private void AddNearClipKeyframe(float dt) { AddKeyframe("Near Clip"); }
        private void AddFieldOfViewKeyframe(float dt) { AddKeyframe("Field of View"); }
        private void AddCameraRotationKeyframe(float dt) { AddKeyframe("Camera Rotation"); }
        private void AddCameraPositionKeyframe(float dt) { AddKeyframe("Camera Position"); }
        #endregion

        /// <summary>
        /// While a play-button session runs, dragging the scrubber with the mouse moves the point
        /// that stop and play return to.
        /// </summary>
        private void timelineView_ScrubberPositionChangesMouseEvent(object sender, EventArgs e)
        {
            if(_playButtonTime != -1)
                _playButtonTime = timelineView.ScrubberPosition;
        }

        #region Editing Keyframes
        /// <summary>
        /// The vector editors each set one component on every selected key, keeping the other two;
        /// each value change is its own undo step.
        /// </summary>
        private void nudZ_ValueChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                // Every selected key must hold a Vector3 or the cast throws;
                // timelineView_SelectedKeyframesChanged shows these boxes only when all selected
                // keys share that type.
                var data = (Vector3)node.Data;
                data.Z = (double)nudZ.Value;
                node.Data = data;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        private void nudY_ValueChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                var data = (Vector3)node.Data;
                data.Y = (double)nudY.Value;
                node.Data = data;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        private void nudX_ValueChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                var data = (Vector3)node.Data;
                data.X = (double)nudX.Value;
                node.Data = data;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Writes the toggle state to every selected key, shown only when all hold a bool.
        /// </summary>
        private void toggleBool_CheckedChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                node.Data = toggleBool.Checked;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Stores the box value as a float, the type the float editor is shown for.
        /// </summary>
        private void nudFloat_ValueChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                node.Data = (float)nudFloat.Value;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Sets every selected key to the same time; the box is shown only when all selected keys
        /// already share one time.
        /// </summary>
        private void nudTime_ValueChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();

            foreach (var node in timelineView.SelectedKeyframes)
            {
                node.Time = (float)nudTime.Value;
            }
            // Redraws so the keys appear at their new time.
            timelineView.Invalidate();
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Replaces only the color inside each key's SerializedColor and stores the value back on
        /// the key.
        /// </summary>
        private void colorBox_SelectedColorChanged(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            foreach (var node in timelineView.SelectedKeyframes)
            {
                var color = (CreatorSuite.Core.Shared.SerializedColor)node.Data;
                color.color = colorBox.SelectedColor;
                node.Data = color;
            }
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }
        #endregion

        /// <summary>
        /// A double-click seeks the same way as the Seek To Selected/Hovered hotkey.
        /// </summary>
        private void timelineView_KeyframeDoubleClicked(object sender, EventArgs e)
        {
            SeekToKeyframe(0f);
        }

        /// <summary>
        /// Re-links the sequence to the tracks so a disabled track stops contributing keys, then
        /// sends the change.
        /// </summary>
        private void timelineView_TrackDisabledChanged(object sender, EventArgs e)
        {
            SetKeyframesFromTrack();
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Applies blend default, add-key button, track list and order, rewind time and repaint
        /// rate. Tracks are rebuilt in the settings' order, expanded when checked; keys of a track
        /// that stays are carried over, while keys of a dropped track are lost.
        /// </summary>
        public void UpdateSettings(TimelineSettings timelineSettings)
        {
            if (!string.IsNullOrWhiteSpace(timelineSettings.DefaultBlend))
                _defaultBlend = timelineSettings.DefaultBlend;
            timelineView.ShowAddKeyframeOnTrack = timelineSettings.ShowAddKeyframeButton;

            // Lists are remembered by track name; two tracks with the same name would make Add
            // throw.
            Dictionary<string, List<Keyframe>> keyframeRememberDict = new Dictionary<string, List<Keyframe>>();
            foreach (TimelineTrack track in timelineView.Tracks)
            {
                if (track.Keyframes.Count > 0)
                    keyframeRememberDict.Add(track.TrackName, track.Keyframes);
            }
            timelineView.ClearTracks();
            for (int i = 0; i < timelineSettings.Tracks.Count; i++)
            {
                // The name also selects the value callback, so a name with no case in
                // GetTrackCallback throws here.
                string trackName = timelineSettings.Tracks[i].ToString();
                bool expanded = timelineSettings.CheckedTracks.Contains(timelineSettings.Tracks[i]);
                timelineView.AddTrack(trackName, expanded, GetTrackCallback(trackName));
                if (keyframeRememberDict.ContainsKey(trackName))
                {
                    // The track just added is the last one in Tracks, so its remembered keys go
                    // there.
                    timelineView.Tracks[timelineView.Tracks.Count - 1].Keyframes.AddRange(keyframeRememberDict[trackName]);
                }
            }
            RewindTime = timelineSettings.RewindTime;
            // The tracks are new objects, so the sequence must be re-linked to their lists.
            SetKeyframesFromTrack();
            Sequence.UpdateKeyframes(UpdateKeyframes);
            // The FPS cap is turned into a frame interval in milliseconds; a cap of 60 gives 16. A
            // null cap gives no limit, a repaint every millisecond.
            timelineView.FPSLimit = 1000 / timelineSettings.TimelineFPSCap ?? 1;
        }

        /// <summary>
        /// Stores the selected range start first, whichever way it was dragged, then sends an
        /// update only if the scrubber's position against the range changes UpdateKeyframes.
        /// </summary>
        private void timelineView_SelectedAreaChanged(object sender, EventArgs e)
        {
            if (timelineView.SelectedTimeA < timelineView.SelectedTimeB)
            {
                _selectedStartTime = timelineView.SelectedTimeA;
                _selectedEndTime = timelineView.SelectedTimeB;
            }
            else
            {
                _selectedStartTime = timelineView.SelectedTimeB;
                _selectedEndTime = timelineView.SelectedTimeA;
            }
            if (CheckSelectedTime())
                Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Returns if the state of UpdateKeyframes has changed
        /// </summary>
        private bool CheckSelectedTime()
        {
            // Turns UpdateKeyframes on when a non-empty range is selected and the scrubber lies
            // strictly inside it, off otherwise. With a range of 10 to 20, a scrubber at 15 turns
            // it on, one at 10 or 20 off. Since the setter may ignore the value, the result
            // compares the flag as actually stored.
            bool oldState = UpdateKeyframes;
            if (_selectedStartTime != _selectedEndTime)
            {
                if (timelineView.ScrubberPosition > _selectedStartTime && timelineView.ScrubberPosition < _selectedEndTime)
                {
                    UpdateKeyframes = true;
                }
                else UpdateKeyframes = false;
            }
            else { UpdateKeyframes = false; }
            return oldState != UpdateKeyframes;
        }

        /// <summary>
        /// After a drag, refreshes the value panel so the shown time follows the moved keys.
        /// </summary>
        private void timelineView_KeyframesMoved(object sender, EventArgs e)
        {
            timelineView_SelectedKeyframesChanged(null, null);
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// The snapshot is taken before the drag starts, so one undo reverts the whole move.
        /// </summary>
        private void timelineView_KeyframesPreMoved(object sender, EventArgs e)
        {
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
        }

        /// <summary>
        /// Adds a key where the view asked, on the track chosen by index and at the clicked time,
        /// with fresh render values; ignored while not connected.
        /// </summary>
        private void timelineView_KeyframeAdded(object sender, KeyframeAddedEventArgs e)
        {
            if (!REST.Connected)
                return;
            Undo.Push(CloneKeyframesFromTracks());
            Redo.Clear();
            _renderData.UpdateData();
            timelineView.Tracks[e.TrackId].AddKeyframe(e.KeyframeTime, _defaultBlend);
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Rebuilds the value panel for the current selection; Invoke lets it run from any thread.
        /// Time is editable only when all selected keys share a time, blend shows the first key's,
        /// and a value editor appears only when all keys hold the same data type, filled in only
        /// for a single key.
        /// </summary>
        private void timelineView_SelectedKeyframesChanged(object sender, EventArgs e)
        {
            this.Invoke(new MethodInvoker(() =>
            {
                int count = timelineView.SelectedKeyframes.Count;
                // With nothing selected the whole panel hides and the label empties.
                if (count == 0)
                {
                    lblSelectedKeyframes.Text = "";
                    metroPanelValueControl.Visible = false;
                    return;
                }
                lblSelectedKeyframes.Text = $"{count} Keyframes Selected";
                lblTime.Visible = true;
                nudTime.Visible = true;
                float firstTime = timelineView.SelectedKeyframes[0].Time;
                // Any key whose time differs from the first hides the time editor.
                for (int i = 1; i < count; i++)
                {
                    if (timelineView.SelectedKeyframes[i].Time != firstTime)
                    {
                        lblTime.Visible = false;
                        nudTime.Visible = false;
                        break;
                    }
                }
                // Handlers are detached while the display is set, so showing a key records no edit
                // and pushes no snapshot.
                nudTime.ValueChanged -= nudTime_ValueChanged;
                nudTime.Value = (decimal)firstTime;
                nudTime.ValueChanged += nudTime_ValueChanged;
                cboBlend.SelectedIndexChanged -= cboBlend_SelectedIndexChanged;
                // The enum's numeric value is used as the combo index, which matches the position
                // from Enum.GetNames when the values run 0, 1, 2 in order.
                cboBlend.SelectedIndex = (int)Enum.Parse(typeof(Sequence.Blend), timelineView.SelectedKeyframes[0].CustomBlend);
                cboBlend.SelectedIndexChanged += cboBlend_SelectedIndexChanged;
                // All value editors start hidden; at most one kind is shown below.
                lblValue.Visible = false;
                colorBox.Visible = false;
                nudFloat.Visible = false;
                toggleBool.Visible = false;
                nudX.Visible = false;
                nudY.Visible = false;
                nudZ.Visible = false;
                // Data types are compared exactly; mixed types leave only the blend and, where
                // shared, the time editors in the panel.
                Type check = timelineView.SelectedKeyframes[0].Data.GetType();
                for (int i = 1; i < count; i++)
                {
                    if ((timelineView.SelectedKeyframes[i].Data.GetType() != check))
                    {
                        metroPanelValueControl.Visible = true;
                        return;
                    }
                }
                lblValue.Visible = true;
                // bool and float get their own editors; Vector3 and SerializedColor fall to
                // default and are told apart by type; any other type shows the Value label with no
                // editor.
                switch (Type.GetTypeCode(check))
                {
                    case TypeCode.Boolean:
                        {
                            toggleBool.Visible = true;
                            if (count == 1)
                            {
                                toggleBool.Checked = (bool)timelineView.SelectedKeyframes[0].Data;
                            }
                            break;
                        };
                    case TypeCode.Single:
                        {
                            nudFloat.Visible = true;
                            if (count == 1)
                            {
                                nudFloat.Value = (decimal)((float)timelineView.SelectedKeyframes[0].Data);
                            }
                            break;
                        };
                    default:
                        {
                            if (check == typeof(Vector3))
                            {
                                nudX.Visible = true;
                                nudY.Visible = true;
                                nudZ.Visible = true;
                                if (count == 1)
                                {
                                    var vecVal = (Vector3)timelineView.SelectedKeyframes[0].Data;
                                    nudX.Value = (decimal)vecVal.X;
                                    nudY.Value = (decimal)vecVal.Y;
                                    nudZ.Value = (decimal)vecVal.Z;
                                }
                            }
                            if (check == typeof(CreatorSuite.Core.Shared.SerializedColor))
                            {
                                colorBox.Visible = true;
                                if (count == 1)
                                    colorBox.SelectedColor = ((CreatorSuite.Core.Shared.SerializedColor)timelineView.SelectedKeyframes[0].Data).color;
                            }
                            break;
                        }
                }
                metroPanelValueControl.Visible = true;
            }));
        }

        /// <summary>
        /// Keeps the trackbar on the scrubber. During keyframe playback, reaching the end stops it;
        /// otherwise, outside a play-button session, the selected range decides UpdateKeyframes and
        /// any change is sent.
        /// </summary>
        private void timelineView_ScrubberPositionChanged(object sender, EventArgs e)
        {
            trackbarTime.Value = timelineView.ScrubberPosition;
            if (_playKeyframes)
            {
                // Uses >= so a jump past the end also stops playback.
                if (timelineView.ScrubberPosition >= _playEndTime)
                {
                    StopKeyframes();
                    return;
                }
            }
            else if (_playButtonTime == -1)
                if (CheckSelectedTime())
                    Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Dragging the trackbar moves both the scrubber and the playback time.
        /// </summary>
        private void trackbarTime_ValueChanged(object sender, EventArgs e)
        {
            timelineView.ScrubberPosition = trackbarTime.Value;
            _playbackData.Time = trackbarTime.Value;
        }

        /// <summary>
        /// Starts keyframe playback from the sequence start, or from the single selected key when
        /// playFromSelectedKeyframe is set, to the sequence end, with optional rewind and unpause.
        /// The final switch-on waits on a background task until seeking ends.
        /// </summary>
        private void PlayKeyframes(bool playFromSelectedKeyframe, bool unpause, bool rewind)
        {
            if (_activatingKeyframes)
                return;
            _activatingKeyframes = true;
            _playStartTime = -1;
            _playEndTime = -1;
            // The single & evaluates both sides; for bools it gives the same result as &&.
            if (timelineView.SelectedKeyframes.Count == 1 & playFromSelectedKeyframe)
            {
                _playStartTime = timelineView.SelectedKeyframes[0].Time;
            }
            float sequenceStart = 0;
            float sequenceEnd = 0;
            Sequence.GetStartEndTime(ref sequenceStart, ref sequenceEnd);
            if (_playStartTime == -1)
            {
                _playStartTime = sequenceStart;
            }
            // _playEndTime was just set to -1, so the end always comes from the sequence.
            if (_playEndTime == -1)
            {
                _playEndTime = sequenceEnd;
            }
            // Equal start and end, such as an empty sequence, leave nothing to play, so the guard
            // is released and nothing starts.
            if (_playStartTime == _playEndTime)
            {
                _activatingKeyframes = false;
                return;
            }

            // Rewind lands RewindTime before the start, never below 0: a start at 10 with
            // RewindTime 4 seeks to 6, a start at 3 seeks to 0.
            if (rewind)
                _playbackData.Time = _playStartTime - RewindTime < 0 ? 0 : _playStartTime - RewindTime;

            if (unpause)
                _playbackData.Paused = false;
            // Only after a rewind is the playback data pushed at once.
            if (rewind)
                PlaybackData.Instance.UpdatePlaybackDataNow();

            // Polls Seeking every 5 ms off the UI thread, then turns playback on;
            // _activatingKeyframes stays true until then so repeated requests are dropped.
            Task.Run(() =>
            {
                while (_playbackData.Seeking.Value == true)
                    Thread.Sleep(5);

                _playKeyframes = true;
                // The setter colours the buttons, so it runs on the UI thread.
                Invoke((MethodInvoker)(() => UpdateKeyframes = true));
                Sequence.UpdateKeyframes(UpdateKeyframes);
                _activatingKeyframes = false;
            });
        }

        /// <summary>
        /// Clearing _playKeyframes first lets the setter accept false. CheckSelectedTime may then
        /// turn UpdateKeyframes back on if the scrubber sits inside a selected range.
        /// </summary>
        private void StopKeyframes()
        {
            _playKeyframes = false;
            UpdateKeyframes = false;
            _playStartTime = -1;
            _playEndTime = -1;
            CheckSelectedTime();
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }


        #region Track Callback
        /// <summary>
        /// Track callbacks return the live value that a new key on that track stores.
        /// </summary>
        private object GetPlaybackSpeed() { return _playbackData.Speed; }
        private object GetCameraPosition() { return _renderData.CameraPosition; }
        private object GetCameraRotation() { return _renderData.CameraRotation; }
        private object GetFieldOfView() { return _renderData.FieldOfView; }
        private object GetNearClip() { return _renderData.NearClip; }
        private object GetFarClip() { return _renderData.FarClip; }
        private object GetNavGridOffset() { return _renderData.NavGridOffset; }
        private object GetSkyboxRotation() { return _renderData.SkyboxRotation; }
        private object GetSkyboxRadius() { return _renderData.SkyboxRadius; }
        private object GetSkyboxOffset() { return _renderData.SkyboxOffset; }
        private object GetSunDirection() { return _renderData.SunDirection; }
        private object GetDepthFogEnable() { return _renderData.DepthFogEnabled; }
        private object GetDepthFogStart() { return _renderData.DepthFogStart; }
        private object GetDepthFogEnd() { return _renderData.DepthFogEnd; }
        private object GetDepthFogIntensity() { return _renderData.DepthFogIntensity; }
        private object GetDepthFogColour() { return _renderData.SerializedDepthFogColor; }
        private object GetHeightFogEnabled() { return _renderData.HeightFogEnabled; }
        private object GetHeightFogStart() { return _renderData.HeightFogStart; }
        private object GetHeightFogEnd() { return _renderData.HeightFogEnd; }
        private object GetHeightFogIntensity() { return _renderData.HeightFogIntensity; }
        private object GetHeightFogColour() { return _renderData.SerializedHeightFogColor; }
        private object GetDepthOfFieldEnable() { return _renderData.DepthOfFieldEnabled; }
        private object GetDepthOfFieldCircle() { return _renderData.DepthOfFieldCircle; }
        private object GetDepthOfFieldWidth() { return _renderData.DepthOfFieldWidth; }
        private object GetDepthOfFieldNear() { return _renderData.DepthOfFieldNear; }
        private object GetDepthOfFieldMid() { return _renderData.DepthOfFieldMid; }
        private object GetDepthOfFieldFar() { return _renderData.DepthOfFieldFar; }

        /// <summary>
        /// Maps a track name to its value callback; a name outside these cases throws.
        /// </summary>
        private TimelineTrack.GetKeyframeData GetTrackCallback(string trackName)
        {
            switch (trackName)
            {
                case "Playback Speed": return GetPlaybackSpeed;
                case "Camera Position": return GetCameraPosition;
                case "Camera Rotation": return GetCameraRotation;
                case "Field of View": return GetFieldOfView;
                case "Near Clip": return GetNearClip;
                case "Far Clip": return GetFarClip;
                case "Nav Grid Offset": return GetNavGridOffset;
                case "Skybox Rotation": return GetSkyboxRotation;
                case "Skybox Radius": return GetSkyboxRadius;
                case "Skybox Offset": return GetSkyboxOffset;
                case "Sun Direction": return GetSunDirection;
                case "Depth Fog Enable": return GetDepthFogEnable;
                case "Depth Fog Start": return GetDepthFogStart;
                case "Depth Fog End": return GetDepthFogEnd;
                case "Depth Fog Intensity": return GetDepthFogIntensity;
                case "Depth Fog Colour": return GetDepthFogColour;
                case "Height Fog Enabled": return GetHeightFogEnabled;
                case "Height Fog Start": return GetHeightFogStart;
                case "Height Fog End": return GetHeightFogEnd;
                case "Height Fog Intensity": return GetHeightFogIntensity;
                case "Height Fog Colour": return GetHeightFogColour;
                case "DOF Enabled": return GetDepthOfFieldEnable;
                case "DOF Circle": return GetDepthOfFieldCircle;
                case "DOF Width": return GetDepthOfFieldWidth;
                case "DOF Near": return GetDepthOfFieldNear;
                case "DOF Mid": return GetDepthOfFieldMid;
                case "DOF Far": return GetDepthOfFieldFar;
            }
            throw new Exception("Track hasn't been setup");
        }
        #endregion

        /// <summary>
        /// Points each Sequence.Instance list at the track's own keyframe list, so later edits in
        /// the view reach the sequence without copying. Hidden or disabled tracks set their list to
        /// null.
        /// </summary>
        private void SetKeyframesFromTrack()
        {
            foreach (var track in timelineView.Tracks)
            {
                switch (track.TrackName)
                {
                    case "Playback Speed": Sequence.Instance.playbackSpeed = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Camera Position": Sequence.Instance.cameraPosition = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Camera Rotation": Sequence.Instance.cameraRotation = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Field of View": Sequence.Instance.fieldOfView = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Near Clip": Sequence.Instance.nearClip = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Far Clip": Sequence.Instance.farClip = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Nav Grid Offset": Sequence.Instance.navGridOffset = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Skybox Rotation": Sequence.Instance.skyboxRotation = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Skybox Radius": Sequence.Instance.skyboxRadius = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Skybox Offset": Sequence.Instance.skyboxOffset = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Sun Direction": Sequence.Instance.sunDirection = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Depth Fog Enable": Sequence.Instance.depthFogEnabled = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Depth Fog Start": Sequence.Instance.depthFogStart = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Depth Fog End": Sequence.Instance.depthFogEnd = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Depth Fog Intensity": Sequence.Instance.depthFogIntensity = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Depth Fog Colour": Sequence.Instance.depthFogColor = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Height Fog Enabled": Sequence.Instance.heightFogEnabled = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Height Fog Start": Sequence.Instance.heightFogStart = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Height Fog End": Sequence.Instance.heightFogEnd = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Height Fog Intensity": Sequence.Instance.heightFogIntensity = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "Height Fog Colour": Sequence.Instance.heightFogColor = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Enabled": Sequence.Instance.depthOfFieldEnabled = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Circle": Sequence.Instance.depthOfFieldCircle = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Width": Sequence.Instance.depthOfFieldWidth = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Near": Sequence.Instance.depthOfFieldNear = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Mid": Sequence.Instance.depthOfFieldMid = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                    case "DOF Far": Sequence.Instance.depthOfFieldFar = track.IsShown && !track.IsDisabled ? track.Keyframes : null; break;
                }
            }
        }

        /// <summary>
        /// Makes new Keyframe objects for the selected keys only, marked selected, passing Time,
        /// Blend and Data to the constructor as they stand.
        /// </summary>
        private List<Keyframe> CloneSelectedKeyframes(List<Keyframe> keyframes)
        {
            List<Keyframe> newList = new List<Keyframe>();
            foreach (var key in keyframes)
            {
                if (key.Selected == true)
                {
                    newList.Add(new Keyframe(key.Time, key.Blend, key.Data)
                    {
                        Selected = true
                    });
                }
            }
            return newList;
        }

        /// <summary>
        /// Builds a Sequence holding only the selected keys of each known track, for copying;
        /// tracks with no selected keys get empty lists.
        /// </summary>
        private Sequence CloneSelectedKeyframesFromTracks()
        {
            var sequence = new Sequence();
            foreach (var track in timelineView.Tracks)
            {
                switch (track.TrackName)
                {
                    case "Playback Speed": sequence.playbackSpeed = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Camera Position": sequence.cameraPosition = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Camera Rotation": sequence.cameraRotation = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Field of View": sequence.fieldOfView = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Near Clip": sequence.nearClip = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Far Clip": sequence.farClip = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Nav Grid Offset": sequence.navGridOffset = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Skybox Rotation": sequence.skyboxRotation = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Skybox Radius": sequence.skyboxRadius = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Skybox Offset": sequence.skyboxOffset = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Sun Direction": sequence.sunDirection = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Depth Fog Enable": sequence.depthFogEnabled = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Depth Fog Start": sequence.depthFogStart = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Depth Fog End": sequence.depthFogEnd = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Depth Fog Intensity": sequence.depthFogIntensity = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Depth Fog Colour": sequence.depthFogColor = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Height Fog Enabled": sequence.heightFogEnabled = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Height Fog Start": sequence.heightFogStart = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Height Fog End": sequence.heightFogEnd = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Height Fog Intensity": sequence.heightFogIntensity = CloneSelectedKeyframes(track.Keyframes); break;
                    case "Height Fog Colour": sequence.heightFogColor = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Enabled": sequence.depthOfFieldEnabled = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Circle": sequence.depthOfFieldCircle = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Width": sequence.depthOfFieldWidth = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Near": sequence.depthOfFieldNear = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Mid": sequence.depthOfFieldMid = CloneSelectedKeyframes(track.Keyframes); break;
                    case "DOF Far": sequence.depthOfFieldFar = CloneSelectedKeyframes(track.Keyframes); break;
                }
            }
            return sequence;
        }

        /// <summary>
        /// Builds an independent snapshot of every track's keys for the undo and redo stacks; later
        /// edits to the tracks do not change it.
        /// </summary>
        private Sequence CloneKeyframesFromTracks()
        {
            var sequence = new Sequence();
            foreach (var track in timelineView.Tracks)
            {
                switch (track.TrackName)
                {
                    case "Playback Speed": sequence.playbackSpeed = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Camera Position": sequence.cameraPosition = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Camera Rotation": sequence.cameraRotation = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Field of View": sequence.fieldOfView = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Near Clip": sequence.nearClip = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Far Clip": sequence.farClip = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Nav Grid Offset": sequence.navGridOffset = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Skybox Rotation": sequence.skyboxRotation = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Skybox Radius": sequence.skyboxRadius = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Skybox Offset": sequence.skyboxOffset = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Sun Direction": sequence.sunDirection = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Depth Fog Enable": sequence.depthFogEnabled = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Depth Fog Start": sequence.depthFogStart = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Depth Fog End": sequence.depthFogEnd = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Depth Fog Intensity": sequence.depthFogIntensity = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Depth Fog Colour": sequence.depthFogColor = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Height Fog Enabled": sequence.heightFogEnabled = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Height Fog Start": sequence.heightFogStart = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Height Fog End": sequence.heightFogEnd = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Height Fog Intensity": sequence.heightFogIntensity = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "Height Fog Colour": sequence.heightFogColor = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Enabled": sequence.depthOfFieldEnabled = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Circle": sequence.depthOfFieldCircle = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Width": sequence.depthOfFieldWidth = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Near": sequence.depthOfFieldNear = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Mid": sequence.depthOfFieldMid = (List<Keyframe>)DeepClone(track.Keyframes); break;
                    case "DOF Far": sequence.depthOfFieldFar = (List<Keyframe>)DeepClone(track.Keyframes); break;
                }
            }
            return sequence;
        }

        /// <summary>
        /// Round-trips the object through BinaryFormatter in memory for a deep copy; every type
        /// reached must be serializable or Serialize throws.
        /// </summary>
        private static object DeepClone(object obj)
        {
            using (var ms = new MemoryStream())
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(ms, obj);
                ms.Position = 0;
                return bf.Deserialize(ms);
            }
        }

        /// <summary>
        /// Puts a sequence's lists into the matching tracks: cleared first by default for undo and
        /// redo, appended for paste. The Keyframe objects are added as they are, not copied.
        /// </summary>
        private void ApplySequenceToTracks(Sequence sequence, bool clearTracks = true)
        {
            foreach (var track in timelineView.Tracks)
            {
                if (clearTracks)
                    track.Keyframes.Clear();
                switch (track.TrackName)
                {
                    case "Playback Speed": track.Keyframes.AddRange(sequence.playbackSpeed); break;
                    case "Camera Position": track.Keyframes.AddRange(sequence.cameraPosition); break;
                    case "Camera Rotation": track.Keyframes.AddRange(sequence.cameraRotation); break;
                    case "Field of View": track.Keyframes.AddRange(sequence.fieldOfView); break;
                    case "Near Clip": track.Keyframes.AddRange(sequence.nearClip); break;
                    case "Far Clip": track.Keyframes.AddRange(sequence.farClip); break;
                    case "Nav Grid Offset": track.Keyframes.AddRange(sequence.navGridOffset); break;
                    case "Skybox Rotation": track.Keyframes.AddRange(sequence.skyboxRotation); break;
                    case "Skybox Radius": track.Keyframes.AddRange(sequence.skyboxRadius); break;
                    case "Skybox Offset": track.Keyframes.AddRange(sequence.skyboxOffset); break;
                    case "Sun Direction": track.Keyframes.AddRange(sequence.sunDirection); break;
                    case "Depth Fog Enable": track.Keyframes.AddRange(sequence.depthFogEnabled); break;
                    case "Depth Fog Start": track.Keyframes.AddRange(sequence.depthFogStart); break;
                    case "Depth Fog End": track.Keyframes.AddRange(sequence.depthFogEnd); break;
                    case "Depth Fog Intensity": track.Keyframes.AddRange(sequence.depthFogIntensity); break;
                    case "Depth Fog Colour": track.Keyframes.AddRange(sequence.depthFogColor); break;
                    case "Height Fog Enabled": track.Keyframes.AddRange(sequence.heightFogEnabled); break;
                    case "Height Fog Start": track.Keyframes.AddRange(sequence.heightFogStart); break;
                    case "Height Fog End": track.Keyframes.AddRange(sequence.heightFogEnd); break;
                    case "Height Fog Intensity": track.Keyframes.AddRange(sequence.heightFogIntensity); break;
                    case "Height Fog Colour": track.Keyframes.AddRange(sequence.heightFogColor); break;
                    case "DOF Enabled": track.Keyframes.AddRange(sequence.depthOfFieldEnabled); break;
                    case "DOF Circle": track.Keyframes.AddRange(sequence.depthOfFieldCircle); break;
                    case "DOF Width": track.Keyframes.AddRange(sequence.depthOfFieldWidth); break;
                    case "DOF Near": track.Keyframes.AddRange(sequence.depthOfFieldNear); break;
                    case "DOF Mid": track.Keyframes.AddRange(sequence.depthOfFieldMid); break;
                    case "DOF Far": track.Keyframes.AddRange(sequence.depthOfFieldFar); break;
                }
            }
        }

        /// <summary>
        /// The first press outside a session records the scrubber as the return point; later
        /// presses jump back there. Then it unpauses and turns keyframes on.
        /// </summary>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            if (!REST.Connected)
                return;
            if (_playButtonTime == -1)
                _playButtonTime = timelineView.ScrubberPosition;
            else
                _playbackData.Time = _playButtonTime;
            _playbackData.Paused = false;
            UpdateKeyframes = true;
            Sequence.UpdateKeyframes(UpdateKeyframes);
        }

        /// <summary>
        /// Toggles pause and turns keyframes on; when this unpauses, the scrubber becomes the
        /// return point.
        /// </summary>
        private void btnPause_Click(object sender, EventArgs e)
        {
            if (!REST.Connected)
                return;
            _playbackData.Paused = !_playbackData.Paused;
            UpdateKeyframes = true;
            Sequence.UpdateKeyframes(UpdateKeyframes);
            if (!_playbackData.Paused.Value)
                _playButtonTime = timelineView.ScrubberPosition;
        }

        /// <summary>
        /// Pauses, returns to the saved point if a session was active, ends the session and stops
        /// keyframe playback.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            if (!REST.Connected)
                return;
            _playbackData.Paused = true;
            if(_playButtonTime != -1)
                _playbackData.Time = _playButtonTime;
            _playButtonTime = -1;
            StopKeyframes();
        }

        /// <summary>
        /// Writes Sequence.Instance as JSON to the chosen file, overwriting it. Saving into the
        /// sequence folder makes the watcher add the file to the list.
        /// </summary>
        private void btnSaveSequence_Click(object sender, EventArgs e)
        {
            Saving = true;
            var sfd = new SaveFileDialog
            {
                Title = "Save Sequence File",
                Filter = "Sequence files|*.json",
                RestoreDirectory = true,
                InitialDirectory = Path.GetFullPath(_sequenceFolder)
            };
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Every occurrence of the text null becomes [], so null track lists are saved as
                // empty arrays.
                var json = JsonHandler.Serialize(Sequence.Instance).Replace("null", "[]");
                using (FileStream file = new FileStream(sfd.FileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite))
                using (TextWriter writer = new StreamWriter(file))
                    writer.Write(json);
            }
            Saving = false;
        }

        /// <summary>
        /// Clears the shared sequence through its own ClearSequence.
        /// </summary>
        private void btnNewSequence_Click(object sender, EventArgs e)
        {
            Sequence.Instance.ClearSequence();
        }
    }
}
