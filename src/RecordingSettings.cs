/*
 * Edits the replay API's recording settings and runs one recording at a time. Record checks the
 * connection and the shared Sequence.Recording flag, then runs StartRecording on a task and
 * UpdateRecordingPanel as its continuation. StartRecording checks the time range, sends keyframes,
 * posts the settings with recording set to true, and swaps the settings panel for the progress
 * panel. UpdateRecordingPanel polls until recording ends or the connection drops, then restores
 * the panels, clears the flag and sends recording false. UpdateUI copies the current server
 * settings into the controls.
 */
using System;
using System.Windows.Forms;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework.Controls;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace CreatorSuiteAPI
{
    public partial class RecordingSettings : DockableMetroForm
    {
        public RecordingSettings()
        {
            InitializeComponent();
            StyleManager = CSStyleManager.StyleManager;
            // Only the form's direct children, the two panels, are enumerated here, so the
            // controls nested inside them are not added one by one.
            foreach (Control c in Controls) StyleManager.AddControl(c);

            // Recording Path Default To Current Directory
            string recordingFileDirectory = Directory.GetCurrentDirectory() + @"\Recordings\";

            // The default output folder is created up front, so the link always points to a folder
            // that exists.
            if (!Directory.Exists(recordingFileDirectory))
                Directory.CreateDirectory(recordingFileDirectory);
            linkRecordingDirectory.Text = recordingFileDirectory;
        }

        public void UpdateUI()
        {
            var settings = ReplayAPI.Recording.GetRecordingSettings();
            if (settings == null)
                return;

            // Invoke runs the update on the UI thread, so UpdateUI can be called from a worker
            // thread.
            Invoke((MethodInvoker)(() =>
            {
                for (int i = 0; i < cboCodec.Items.Count; i++)
                {
                    // The codec is matched by its text; if no item matches, the current selection
                    // stays as it is.
                    if (cboCodec.Items[i].ToString() == (settings.Codec))
                    {
                        cboCodec.SelectedIndex = i;
                        break;
                    }
                }
                // Negative start or end times from the server are skipped, and the fields keep
                // their values.
                if (settings.StartTime.HasValue)
                    if (settings.StartTime >= 0)
                        nudStartTime.Value = (decimal)settings.StartTime.Value;
                if (settings.EndTime.HasValue)
                    if (settings.EndTime >= 0)
                        nudEndTime.Value = (decimal)settings.EndTime.Value;
                if (settings.FramesPerSecond.HasValue)
                    nudFramesPerSecond.Value = (decimal)settings.FramesPerSecond.Value;
                if (settings.Lossless.HasValue)
                    chkLosslessEncoding.Checked = settings.Lossless.Value;
            }));
        }

        private void btnRecordSequence_Click(object sender, EventArgs e)
        {
            Record(true);
        }

        private void btnRecord_Click(object sender, EventArgs e)
        {
            Record(false);
        }

        private void Record(bool generateTime)
        {
            if (!ReplayAPI.REST.Connected)
                return;
            //Recording in progress
            if (ReplayAPI.Sequence.Recording) { return; }
            // The flag is set here, before the worker starts, so a second click is turned away.
            ReplayAPI.Sequence.Recording = true;

            // The continuation runs even when StartRecording returns early on a bad range. In that
            // case the poll loop finds no active recording, restores the panels and clears the
            // flag.
            Task.Factory.StartNew(() => StartRecording(generateTime)).ContinueWith(task => UpdateRecordingPanel());
        }

        private void StartRecording(bool generateTime)
        {
            float startTime = (float)nudStartTime.Value;
            float endTime = (float)nudEndTime.Value;

            // For a sequence, the range typed into the fields is replaced by the one
            // GetStartEndTime writes back through the ref arguments.
            if (generateTime)
                ReplayAPI.Sequence.GetStartEndTime(ref startTime, ref endTime);

            // Reject negative, zero-length and reversed ranges before any keyframes are sent.
            if (startTime < 0 || endTime < 0)
                return;
            // For example, start 10 with end 10 is rejected, and so is start 12 with end 5.
            if (startTime == endTime)
                return;
            if (endTime < startTime)
                return;

            //we need to send keyframes first, so that playback is syncronized with game playback.
            ReplayAPI.Sequence.SendKeyframes();

            Invoke((MethodInvoker)(() =>
            {
                // Settings are sent as name/value pairs. The frame rate is always enforced, and
                // recording is switched on in the same call.
                ReplayAPI.Recording.SetRecordingSettings(
                    "codec",                cboCodec.Items[cboCodec.SelectedIndex],
                    "lossless",             chkLosslessEncoding.Checked,
                    "startTime",            startTime,
                    "endTime",              endTime,
                    "framesPerSecond",      (float)nudFramesPerSecond.Value,
                    "enforceFrameRate",     true,
                    "path",                 linkRecordingDirectory.Text,
                    "recording",            true
                    );

                // Writing the generated range back makes the fields show the range that is
                // actually being recorded.
                if (generateTime)
                {
                    nudStartTime.Value = (decimal)startTime;
                    nudEndTime.Value = (decimal)endTime;
                }

                panelRecordingSettings.Visible = false;
                RecordingProgress.Value = 0;
                panelRecording.Visible = true;
            }));
        }

        private void UpdateRecordingPanel()
        {
            ReplayAPI.Recording.RecordingData recordingSettings = ReplayAPI.Recording.GetRecordingSettings();

            //Wait until recording is finished
            while (ReplayAPI.REST.Connected && recordingSettings != null && recordingSettings.Recording == true)
            {
                recordingSettings = ReplayAPI.Recording.GetRecordingSettings();
                if (recordingSettings == null)
                    break;

                int maximumPercentage = RecordingProgress.Maximum;
                // For example, with start 10, end 30 and current 15 the fraction is 0.25, which is
                // 25 when Maximum is 100. Values outside 0 to Maximum are clamped below.
                float? percentage = (recordingSettings.CurrentTime - recordingSettings.StartTime) / (recordingSettings.EndTime - recordingSettings.StartTime);
                percentage = percentage * maximumPercentage;
                int actualPercentage = (int)percentage;

                if (actualPercentage > maximumPercentage)
                    actualPercentage = maximumPercentage;
                if (actualPercentage < 0)
                    actualPercentage = 0;

                Invoke((MethodInvoker)(() =>
                {
                    RecordingProgress.Value = actualPercentage;
                }));
                // The server is polled every 100 ms while recording is on.
                Thread.Sleep(100);
            }
            Invoke((MethodInvoker)(() =>
            {
                panelRecording.Visible = false;
                panelRecordingSettings.Visible = true;
            }));
            // The flag is cleared, and then recording false is sent, whether the loop ended
            // normally, on a lost connection or on null settings.
            ReplayAPI.Sequence.Recording = false;
            ReplayAPI.Recording.SetRecordingSettings("recording", false);
        }

        private void linkRecordingDirectory_Click(object sender, EventArgs e)
        {
            //opens the directory where the user wants to save the recordings.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + linkRecordingDirectory.Text.Replace("/", "\\").TrimEnd('\\') + "\"");

        }

        private void btnSetFolder_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog browseFolderDialog = new OpenFileDialog())
            {
                // An OpenFileDialog stands in for a folder picker. With name checks and the
                // file-exists check off, the placeholder file name can be accepted, and only its
                // folder is kept.
                browseFolderDialog.ValidateNames = false;
                browseFolderDialog.CheckFileExists = false;
                browseFolderDialog.CheckPathExists = true;
                browseFolderDialog.FileName = "Folder Selection.";

                if (browseFolderDialog.ShowDialog() == DialogResult.OK)
                {
                    // if user picks a file and clicks OK we assume they meant the file's directory and set the "folder path" appropriately
                    linkRecordingDirectory.Text = Path.GetDirectoryName(browseFolderDialog.FileName);
                }

            }
        }

        private void btnStopRecording_Click(object sender, EventArgs e)
        {
            // Only the server flag is turned off here. The polling loop then sees that recording
            // has ended and does the cleanup.
            ReplayAPI.Recording.SetRecordingSettings("recording", false);
        }
    }
}
