namespace CreatorSuiteAPI
{
    partial class RecordingSettings
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cboCodec = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel45 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel6 = new MetroFramework.Controls.MetroLabel();
            this.nudStartTime = new MetroFramework.Controls.MetroNumericUpDown();
            this.nudEndTime = new MetroFramework.Controls.MetroNumericUpDown();
            this.nudFramesPerSecond = new MetroFramework.Controls.MetroNumericUpDown();
            this.chkLosslessEncoding = new MetroFramework.Controls.MetroCheckBox();
            this.linkRecordingDirectory = new MetroFramework.Controls.MetroLink();
            this.btnRecordSequence = new MetroFramework.Controls.MetroButton();
            this.btnSetFolder = new MetroFramework.Controls.MetroButton();
            this.panelRecordingSettings = new MetroFramework.Controls.MetroPanel();
            this.btnRecord = new MetroFramework.Controls.MetroButton();
            this.panelRecording = new MetroFramework.Controls.MetroPanel();
            this.RecordingProgress = new MetroFramework.Controls.MetroProgressBar();
            this.btnStopRecording = new MetroFramework.Controls.MetroButton();
            ((System.ComponentModel.ISupportInitialize)(this.nudStartTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFramesPerSecond)).BeginInit();
            this.panelRecordingSettings.SuspendLayout();
            this.panelRecording.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboCodec
            // 
            this.cboCodec.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cboCodec.FormattingEnabled = true;
            this.cboCodec.ItemHeight = 23;
            this.cboCodec.Items.AddRange(new object[] {
            "webm",
            "png",
            "pngAndDepth"});
            this.cboCodec.Location = new System.Drawing.Point(148, 3);
            this.cboCodec.Name = "cboCodec";
            this.cboCodec.Size = new System.Drawing.Size(173, 29);
            this.cboCodec.TabIndex = 0;
            this.cboCodec.UseSelectable = true;
            // 
            // metroLabel45
            // 
            this.metroLabel45.AutoSize = true;
            this.metroLabel45.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel45.Location = new System.Drawing.Point(87, 6);
            this.metroLabel45.Name = "metroLabel45";
            this.metroLabel45.Size = new System.Drawing.Size(55, 19);
            this.metroLabel45.TabIndex = 473;
            this.metroLabel45.Text = "Codec:";
            this.metroLabel45.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel1.Location = new System.Drawing.Point(60, 38);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(82, 19);
            this.metroLabel1.TabIndex = 474;
            this.metroLabel1.Text = "Start Time:";
            this.metroLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(68, 63);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(74, 19);
            this.metroLabel2.TabIndex = 475;
            this.metroLabel2.Text = "End Time:";
            this.metroLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel3.Location = new System.Drawing.Point(1, 90);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(141, 19);
            this.metroLabel3.TabIndex = 476;
            this.metroLabel3.Text = "Frames Per Second:";
            this.metroLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel4.Location = new System.Drawing.Point(12, 117);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(130, 19);
            this.metroLabel4.TabIndex = 477;
            this.metroLabel4.Text = "Lossless Encoding:";
            this.metroLabel4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // metroLabel6
            // 
            this.metroLabel6.AutoSize = true;
            this.metroLabel6.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel6.Location = new System.Drawing.Point(16, 140);
            this.metroLabel6.Name = "metroLabel6";
            this.metroLabel6.Size = new System.Drawing.Size(126, 19);
            this.metroLabel6.TabIndex = 478;
            this.metroLabel6.Text = "Output Directory:";
            this.metroLabel6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // nudStartTime
            // 
            this.nudStartTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudStartTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.nudStartTime.CustomDrawButtons = true;
            this.nudStartTime.DecimalPlaces = 2;
            this.nudStartTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudStartTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.nudStartTime.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudStartTime.LargeIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudStartTime.Location = new System.Drawing.Point(148, 35);
            this.nudStartTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudStartTime.Name = "nudStartTime";
            this.nudStartTime.OverridenFontSize = 14F;
            this.nudStartTime.Size = new System.Drawing.Size(173, 26);
            this.nudStartTime.SmallIncrement = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudStartTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudStartTime.StyleManager = null;
            this.nudStartTime.TabIndex = 484;
            this.nudStartTime.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudStartTime.UseAlternateColors = false;
            this.nudStartTime.UseCustomBackColor = false;
            this.nudStartTime.UseCustomFontSize = false;
            this.nudStartTime.UseCustomForeColor = false;
            this.nudStartTime.UseSelectable = false;
            this.nudStartTime.UseStyleColors = false;
            // 
            // nudEndTime
            // 
            this.nudEndTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudEndTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudEndTime.CustomDrawButtons = true;
            this.nudEndTime.DecimalPlaces = 2;
            this.nudEndTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudEndTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.nudEndTime.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudEndTime.LargeIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudEndTime.Location = new System.Drawing.Point(148, 61);
            this.nudEndTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudEndTime.Name = "nudEndTime";
            this.nudEndTime.OverridenFontSize = 14F;
            this.nudEndTime.Size = new System.Drawing.Size(173, 26);
            this.nudEndTime.SmallIncrement = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudEndTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudEndTime.StyleManager = null;
            this.nudEndTime.TabIndex = 485;
            this.nudEndTime.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudEndTime.UseAlternateColors = false;
            this.nudEndTime.UseCustomBackColor = false;
            this.nudEndTime.UseCustomFontSize = false;
            this.nudEndTime.UseCustomForeColor = false;
            this.nudEndTime.UseSelectable = false;
            this.nudEndTime.UseStyleColors = false;
            // 
            // nudFramesPerSecond
            // 
            this.nudFramesPerSecond.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nudFramesPerSecond.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudFramesPerSecond.CustomDrawButtons = true;
            this.nudFramesPerSecond.DecimalPlaces = 2;
            this.nudFramesPerSecond.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudFramesPerSecond.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.nudFramesPerSecond.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudFramesPerSecond.LargeIncrement = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.nudFramesPerSecond.Location = new System.Drawing.Point(148, 87);
            this.nudFramesPerSecond.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudFramesPerSecond.Name = "nudFramesPerSecond";
            this.nudFramesPerSecond.OverridenFontSize = 14F;
            this.nudFramesPerSecond.Size = new System.Drawing.Size(173, 26);
            this.nudFramesPerSecond.SmallIncrement = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.nudFramesPerSecond.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudFramesPerSecond.StyleManager = null;
            this.nudFramesPerSecond.TabIndex = 486;
            this.nudFramesPerSecond.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudFramesPerSecond.UseAlternateColors = false;
            this.nudFramesPerSecond.UseCustomBackColor = false;
            this.nudFramesPerSecond.UseCustomFontSize = false;
            this.nudFramesPerSecond.UseCustomForeColor = false;
            this.nudFramesPerSecond.UseSelectable = false;
            this.nudFramesPerSecond.UseStyleColors = false;
            this.nudFramesPerSecond.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // chkLosslessEncoding
            // 
            this.chkLosslessEncoding.AutoSize = true;
            this.chkLosslessEncoding.Location = new System.Drawing.Point(148, 119);
            this.chkLosslessEncoding.Name = "chkLosslessEncoding";
            this.chkLosslessEncoding.Size = new System.Drawing.Size(26, 15);
            this.chkLosslessEncoding.TabIndex = 487;
            this.chkLosslessEncoding.Text = " ";
            this.chkLosslessEncoding.UseSelectable = true;
            // 
            // linkRecordingDirectory
            // 
            this.linkRecordingDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.linkRecordingDirectory.Location = new System.Drawing.Point(217, 143);
            this.linkRecordingDirectory.Name = "linkRecordingDirectory";
            this.linkRecordingDirectory.Size = new System.Drawing.Size(104, 16);
            this.linkRecordingDirectory.TabIndex = 488;
            this.linkRecordingDirectory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.linkRecordingDirectory.UseSelectable = true;
            this.linkRecordingDirectory.Click += new System.EventHandler(this.linkRecordingDirectory_Click);
            // 
            // btnRecordSequence
            // 
            this.btnRecordSequence.Location = new System.Drawing.Point(191, 166);
            this.btnRecordSequence.Name = "btnRecordSequence";
            this.btnRecordSequence.Size = new System.Drawing.Size(118, 28);
            this.btnRecordSequence.TabIndex = 489;
            this.btnRecordSequence.Text = "Record Sequence";
            this.btnRecordSequence.UseSelectable = true;
            this.btnRecordSequence.Click += new System.EventHandler(this.btnRecordSequence_Click);
            // 
            // btnSetFolder
            // 
            this.btnSetFolder.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.btnSetFolder.Location = new System.Drawing.Point(148, 143);
            this.btnSetFolder.Name = "btnSetFolder";
            this.btnSetFolder.Size = new System.Drawing.Size(63, 16);
            this.btnSetFolder.TabIndex = 490;
            this.btnSetFolder.Text = "Set Folder";
            this.btnSetFolder.UseSelectable = true;
            this.btnSetFolder.Click += new System.EventHandler(this.btnSetFolder_Click);
            // 
            // panelRecordingSettings
            // 
            this.panelRecordingSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRecordingSettings.Controls.Add(this.btnRecord);
            this.panelRecordingSettings.Controls.Add(this.btnRecordSequence);
            this.panelRecordingSettings.Controls.Add(this.btnSetFolder);
            this.panelRecordingSettings.Controls.Add(this.cboCodec);
            this.panelRecordingSettings.Controls.Add(this.linkRecordingDirectory);
            this.panelRecordingSettings.Controls.Add(this.metroLabel45);
            this.panelRecordingSettings.Controls.Add(this.chkLosslessEncoding);
            this.panelRecordingSettings.Controls.Add(this.metroLabel1);
            this.panelRecordingSettings.Controls.Add(this.nudFramesPerSecond);
            this.panelRecordingSettings.Controls.Add(this.metroLabel2);
            this.panelRecordingSettings.Controls.Add(this.nudEndTime);
            this.panelRecordingSettings.Controls.Add(this.metroLabel3);
            this.panelRecordingSettings.Controls.Add(this.nudStartTime);
            this.panelRecordingSettings.Controls.Add(this.metroLabel4);
            this.panelRecordingSettings.Controls.Add(this.metroLabel6);
            this.panelRecordingSettings.HorizontalScrollbarBarColor = true;
            this.panelRecordingSettings.HorizontalScrollbarHighlightOnWheel = false;
            this.panelRecordingSettings.HorizontalScrollbarSize = 10;
            this.panelRecordingSettings.Location = new System.Drawing.Point(1, 2);
            this.panelRecordingSettings.Name = "panelRecordingSettings";
            this.panelRecordingSettings.Size = new System.Drawing.Size(330, 376);
            this.panelRecordingSettings.TabIndex = 491;
            this.panelRecordingSettings.VerticalScrollbarBarColor = true;
            this.panelRecordingSettings.VerticalScrollbarHighlightOnWheel = false;
            this.panelRecordingSettings.VerticalScrollbarSize = 10;
            // 
            // btnRecord
            // 
            this.btnRecord.Location = new System.Drawing.Point(22, 166);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(118, 28);
            this.btnRecord.TabIndex = 491;
            this.btnRecord.Text = "Record";
            this.btnRecord.UseSelectable = true;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            // 
            // panelRecording
            // 
            this.panelRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelRecording.Controls.Add(this.RecordingProgress);
            this.panelRecording.Controls.Add(this.btnStopRecording);
            this.panelRecording.HorizontalScrollbarBarColor = true;
            this.panelRecording.HorizontalScrollbarHighlightOnWheel = false;
            this.panelRecording.HorizontalScrollbarSize = 10;
            this.panelRecording.Location = new System.Drawing.Point(2, 2);
            this.panelRecording.Name = "panelRecording";
            this.panelRecording.Size = new System.Drawing.Size(329, 72);
            this.panelRecording.TabIndex = 492;
            this.panelRecording.VerticalScrollbarBarColor = true;
            this.panelRecording.VerticalScrollbarHighlightOnWheel = false;
            this.panelRecording.VerticalScrollbarSize = 10;
            this.panelRecording.Visible = false;
            // 
            // RecordingProgress
            // 
            this.RecordingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.RecordingProgress.HideProgressText = false;
            this.RecordingProgress.Location = new System.Drawing.Point(2, 2);
            this.RecordingProgress.Name = "RecordingProgress";
            this.RecordingProgress.Size = new System.Drawing.Size(327, 31);
            this.RecordingProgress.TabIndex = 3;
            // 
            // btnStopRecording
            // 
            this.btnStopRecording.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnStopRecording.Location = new System.Drawing.Point(116, 39);
            this.btnStopRecording.Name = "btnStopRecording";
            this.btnStopRecording.Size = new System.Drawing.Size(98, 27);
            this.btnStopRecording.TabIndex = 2;
            this.btnStopRecording.Text = "Stop Recording";
            this.btnStopRecording.UseSelectable = true;
            this.btnStopRecording.Click += new System.EventHandler(this.btnStopRecording_Click);
            // 
            // RecordingSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(333, 381);
            this.Closeable = false;
            this.Controls.Add(this.panelRecording);
            this.Controls.Add(this.panelRecordingSettings);
            this.DisplayHeader = false;
            this.HideOnClose = true;
            this.Movable = false;
            this.Name = "RecordingSettings";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowControls = false;
            this.Text = "Recording";
            ((System.ComponentModel.ISupportInitialize)(this.nudStartTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudEndTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFramesPerSecond)).EndInit();
            this.panelRecordingSettings.ResumeLayout(false);
            this.panelRecordingSettings.PerformLayout();
            this.panelRecording.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private MetroFramework.Controls.MetroComboBox cboCodec;
        private MetroFramework.Controls.MetroLabel metroLabel45;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel6;
        private MetroFramework.Controls.MetroNumericUpDown nudStartTime;
        private MetroFramework.Controls.MetroNumericUpDown nudEndTime;
        private MetroFramework.Controls.MetroNumericUpDown nudFramesPerSecond;
        private MetroFramework.Controls.MetroCheckBox chkLosslessEncoding;
        private MetroFramework.Controls.MetroLink linkRecordingDirectory;
        private MetroFramework.Controls.MetroButton btnRecordSequence;
        private MetroFramework.Controls.MetroButton btnSetFolder;
        private MetroFramework.Controls.MetroPanel panelRecordingSettings;
        private MetroFramework.Controls.MetroPanel panelRecording;
        private MetroFramework.Controls.MetroProgressBar RecordingProgress;
        private MetroFramework.Controls.MetroButton btnStopRecording;
        private MetroFramework.Controls.MetroButton btnRecord;
    }
}
