namespace CreatorSuiteAPI
{
    partial class Timeline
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.pnlKeyframeControls = new MetroFramework.Controls.MetroPanel();
            this.btnNewSequence = new MetroFramework.Controls.MetroButton();
            this.btnSaveSequence = new MetroFramework.Controls.MetroButton();
            this.metroPanelValueControl = new MetroFramework.Controls.MetroPanel();
            this.nudZ = new MetroFramework.Controls.MetroNumericUpDown();
            this.nudY = new MetroFramework.Controls.MetroNumericUpDown();
            this.nudX = new MetroFramework.Controls.MetroNumericUpDown();
            this.toggleBool = new MetroFramework.Controls.MetroToggle();
            this.nudFloat = new MetroFramework.Controls.MetroNumericUpDown();
            this.colorBox = new Unclassified.UI.ColorButton();
            this.lblValue = new MetroFramework.Controls.MetroLabel();
            this.nudTime = new MetroFramework.Controls.MetroNumericUpDown();
            this.cboBlend = new MetroFramework.Controls.MetroComboBox();
            this.lblTime = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.lblSelectedKeyframes = new MetroFramework.Controls.MetroLabel();
            this.cboSequences = new MetroFramework.Controls.MetroComboBox();
            this.nudPlaybackSpeed = new MetroFramework.Controls.MetroNumericUpDown();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.btnStop = new MetroFramework.Controls.MetroButton();
            this.btnPause = new MetroFramework.Controls.MetroButton();
            this.btnPlay = new MetroFramework.Controls.MetroButton();
            this.pnlTimelineControl = new MetroFramework.Controls.MetroPanel();
            this.timelineView = new MetroFramework.Controls.TimelineView();
            this.pnlTimeControl = new MetroFramework.Controls.MetroPanel();
            this.trackbarTime = new MetroFramework.Controls.MetroTrackBarFloat();
            this.pnlKeyframeControls.SuspendLayout();
            this.metroPanelValueControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloat)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlaybackSpeed)).BeginInit();
            this.pnlTimelineControl.SuspendLayout();
            this.pnlTimeControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlKeyframeControls
            // 
            this.pnlKeyframeControls.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlKeyframeControls.Controls.Add(this.btnNewSequence);
            this.pnlKeyframeControls.Controls.Add(this.btnSaveSequence);
            this.pnlKeyframeControls.Controls.Add(this.metroPanelValueControl);
            this.pnlKeyframeControls.Controls.Add(this.lblSelectedKeyframes);
            this.pnlKeyframeControls.Controls.Add(this.cboSequences);
            this.pnlKeyframeControls.HorizontalScrollbarBarColor = true;
            this.pnlKeyframeControls.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlKeyframeControls.HorizontalScrollbarSize = 10;
            this.pnlKeyframeControls.Location = new System.Drawing.Point(20, 493);
            this.pnlKeyframeControls.Name = "pnlKeyframeControls";
            this.pnlKeyframeControls.Size = new System.Drawing.Size(1090, 90);
            this.pnlKeyframeControls.TabIndex = 2;
            this.pnlKeyframeControls.VerticalScrollbarBarColor = true;
            this.pnlKeyframeControls.VerticalScrollbarHighlightOnWheel = false;
            this.pnlKeyframeControls.VerticalScrollbarSize = 10;
            // 
            // btnNewSequence
            // 
            this.btnNewSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnNewSequence.Location = new System.Drawing.Point(982, 8);
            this.btnNewSequence.Name = "btnNewSequence";
            this.btnNewSequence.Size = new System.Drawing.Size(98, 18);
            this.btnNewSequence.TabIndex = 10;
            this.btnNewSequence.Text = "New Sequence";
            this.btnNewSequence.UseSelectable = true;
            this.btnNewSequence.Click += new System.EventHandler(this.btnNewSequence_Click);
            // 
            // btnSaveSequence
            // 
            this.btnSaveSequence.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveSequence.Location = new System.Drawing.Point(878, 8);
            this.btnSaveSequence.Name = "btnSaveSequence";
            this.btnSaveSequence.Size = new System.Drawing.Size(98, 18);
            this.btnSaveSequence.TabIndex = 9;
            this.btnSaveSequence.Text = "Save";
            this.btnSaveSequence.UseSelectable = true;
            this.btnSaveSequence.Click += new System.EventHandler(this.btnSaveSequence_Click);
            // 
            // metroPanelValueControl
            // 
            this.metroPanelValueControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroPanelValueControl.Controls.Add(this.nudZ);
            this.metroPanelValueControl.Controls.Add(this.nudY);
            this.metroPanelValueControl.Controls.Add(this.nudX);
            this.metroPanelValueControl.Controls.Add(this.toggleBool);
            this.metroPanelValueControl.Controls.Add(this.nudFloat);
            this.metroPanelValueControl.Controls.Add(this.colorBox);
            this.metroPanelValueControl.Controls.Add(this.lblValue);
            this.metroPanelValueControl.Controls.Add(this.nudTime);
            this.metroPanelValueControl.Controls.Add(this.cboBlend);
            this.metroPanelValueControl.Controls.Add(this.lblTime);
            this.metroPanelValueControl.Controls.Add(this.metroLabel1);
            this.metroPanelValueControl.HorizontalScrollbarBarColor = true;
            this.metroPanelValueControl.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanelValueControl.HorizontalScrollbarSize = 10;
            this.metroPanelValueControl.Location = new System.Drawing.Point(0, 32);
            this.metroPanelValueControl.Name = "metroPanelValueControl";
            this.metroPanelValueControl.Size = new System.Drawing.Size(1090, 58);
            this.metroPanelValueControl.TabIndex = 3;
            this.metroPanelValueControl.VerticalScrollbarBarColor = true;
            this.metroPanelValueControl.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanelValueControl.VerticalScrollbarSize = 10;
            this.metroPanelValueControl.Visible = false;
            // 
            // nudZ
            // 
            this.nudZ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudZ.CustomDrawButtons = true;
            this.nudZ.DecimalPlaces = 3;
            this.nudZ.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudZ.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudZ.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudZ.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudZ.Location = new System.Drawing.Point(480, 22);
            this.nudZ.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudZ.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudZ.Name = "nudZ";
            this.nudZ.OverridenFontSize = 14F;
            this.nudZ.Size = new System.Drawing.Size(84, 26);
            this.nudZ.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudZ.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudZ.StyleManager = null;
            this.nudZ.TabIndex = 12;
            this.nudZ.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudZ.UseAlternateColors = false;
            this.nudZ.UseCustomBackColor = false;
            this.nudZ.UseCustomFontSize = false;
            this.nudZ.UseCustomForeColor = false;
            this.nudZ.UseSelectable = false;
            this.nudZ.UseStyleColors = false;
            // 
            // nudY
            // 
            this.nudY.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudY.CustomDrawButtons = true;
            this.nudY.DecimalPlaces = 3;
            this.nudY.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudY.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudY.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudY.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudY.Location = new System.Drawing.Point(390, 22);
            this.nudY.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudY.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudY.Name = "nudY";
            this.nudY.OverridenFontSize = 14F;
            this.nudY.Size = new System.Drawing.Size(84, 26);
            this.nudY.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudY.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudY.StyleManager = null;
            this.nudY.TabIndex = 11;
            this.nudY.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudY.UseAlternateColors = false;
            this.nudY.UseCustomBackColor = false;
            this.nudY.UseCustomFontSize = false;
            this.nudY.UseCustomForeColor = false;
            this.nudY.UseSelectable = false;
            this.nudY.UseStyleColors = false;
            // 
            // nudX
            // 
            this.nudX.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudX.CustomDrawButtons = true;
            this.nudX.DecimalPlaces = 3;
            this.nudX.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudX.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudX.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudX.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudX.Location = new System.Drawing.Point(300, 22);
            this.nudX.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudX.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudX.Name = "nudX";
            this.nudX.OverridenFontSize = 14F;
            this.nudX.Size = new System.Drawing.Size(84, 26);
            this.nudX.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudX.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudX.StyleManager = null;
            this.nudX.TabIndex = 10;
            this.nudX.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudX.UseAlternateColors = false;
            this.nudX.UseCustomBackColor = false;
            this.nudX.UseCustomFontSize = false;
            this.nudX.UseCustomForeColor = false;
            this.nudX.UseSelectable = false;
            this.nudX.UseStyleColors = false;
            // 
            // toggleBool
            // 
            this.toggleBool.AutoSize = true;
            this.toggleBool.DisplayStatus = false;
            this.toggleBool.Location = new System.Drawing.Point(300, 23);
            this.toggleBool.Name = "toggleBool";
            this.toggleBool.Size = new System.Drawing.Size(50, 17);
            this.toggleBool.TabIndex = 9;
            this.toggleBool.Text = "Off";
            this.toggleBool.UseSelectable = true;
            // 
            // nudFloat
            // 
            this.nudFloat.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.nudFloat.CustomDrawButtons = true;
            this.nudFloat.DecimalPlaces = 3;
            this.nudFloat.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudFloat.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudFloat.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudFloat.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudFloat.Location = new System.Drawing.Point(300, 22);
            this.nudFloat.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudFloat.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudFloat.Name = "nudFloat";
            this.nudFloat.OverridenFontSize = 14F;
            this.nudFloat.Size = new System.Drawing.Size(84, 26);
            this.nudFloat.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudFloat.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudFloat.StyleManager = null;
            this.nudFloat.TabIndex = 8;
            this.nudFloat.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudFloat.UseAlternateColors = false;
            this.nudFloat.UseCustomBackColor = false;
            this.nudFloat.UseCustomFontSize = false;
            this.nudFloat.UseCustomForeColor = false;
            this.nudFloat.UseSelectable = false;
            this.nudFloat.UseStyleColors = false;
            // 
            // colorBox
            // 
            this.colorBox.Location = new System.Drawing.Point(300, 23);
            this.colorBox.Name = "colorBox";
            this.colorBox.Size = new System.Drawing.Size(61, 25);
            this.colorBox.TabIndex = 7;
            this.colorBox.UseSelectable = true;
            this.colorBox.Visible = false;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(300, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(44, 19);
            this.lblValue.TabIndex = 6;
            this.lblValue.Text = "Value:";
            // 
            // nudTime
            // 
            this.nudTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudTime.CustomDrawButtons = true;
            this.nudTime.DecimalPlaces = 3;
            this.nudTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudTime.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudTime.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudTime.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTime.Location = new System.Drawing.Point(174, 23);
            this.nudTime.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudTime.MinimumSize = new System.Drawing.Size(120, 0);
            this.nudTime.Name = "nudTime";
            this.nudTime.OverridenFontSize = 14F;
            this.nudTime.Size = new System.Drawing.Size(120, 26);
            this.nudTime.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudTime.StyleManager = null;
            this.nudTime.TabIndex = 5;
            this.nudTime.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudTime.UseAlternateColors = false;
            this.nudTime.UseCustomBackColor = false;
            this.nudTime.UseCustomFontSize = false;
            this.nudTime.UseCustomForeColor = false;
            this.nudTime.UseSelectable = false;
            this.nudTime.UseStyleColors = false;
            // 
            // cboBlend
            // 
            this.cboBlend.FormattingEnabled = true;
            this.cboBlend.ItemHeight = 23;
            this.cboBlend.Location = new System.Drawing.Point(7, 22);
            this.cboBlend.Name = "cboBlend";
            this.cboBlend.Size = new System.Drawing.Size(161, 29);
            this.cboBlend.TabIndex = 4;
            this.cboBlend.UseSelectable = true;
            // 
            // lblTime
            // 
            this.lblTime.AutoSize = true;
            this.lblTime.Location = new System.Drawing.Point(174, 0);
            this.lblTime.Name = "lblTime";
            this.lblTime.Size = new System.Drawing.Size(41, 19);
            this.lblTime.TabIndex = 3;
            this.lblTime.Text = "Time:";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(4, 0);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(45, 19);
            this.metroLabel1.TabIndex = 2;
            this.metroLabel1.Text = "Blend:";
            // 
            // lblSelectedKeyframes
            // 
            this.lblSelectedKeyframes.AutoSize = true;
            this.lblSelectedKeyframes.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.lblSelectedKeyframes.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.lblSelectedKeyframes.Location = new System.Drawing.Point(0, 0);
            this.lblSelectedKeyframes.Name = "lblSelectedKeyframes";
            this.lblSelectedKeyframes.Size = new System.Drawing.Size(0, 0);
            this.lblSelectedKeyframes.TabIndex = 2;
            // 
            // cboSequences
            // 
            this.cboSequences.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cboSequences.FormattingEnabled = true;
            this.cboSequences.ItemHeight = 23;
            this.cboSequences.Location = new System.Drawing.Point(685, 2);
            this.cboSequences.Name = "cboSequences";
            this.cboSequences.Size = new System.Drawing.Size(187, 29);
            this.cboSequences.TabIndex = 8;
            this.cboSequences.UseSelectable = true;
            // 
            // nudPlaybackSpeed
            // 
            this.nudPlaybackSpeed.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.nudPlaybackSpeed.CustomDrawButtons = true;
            this.nudPlaybackSpeed.DecimalPlaces = 3;
            this.nudPlaybackSpeed.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudPlaybackSpeed.FontSize = MetroFramework.MetroLabelSize.Medium;
            this.nudPlaybackSpeed.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudPlaybackSpeed.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.nudPlaybackSpeed.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudPlaybackSpeed.Location = new System.Drawing.Point(133, 14);
            this.nudPlaybackSpeed.Name = "nudPlaybackSpeed";
            this.nudPlaybackSpeed.OverridenFontSize = 14F;
            this.nudPlaybackSpeed.Size = new System.Drawing.Size(55, 26);
            this.nudPlaybackSpeed.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudPlaybackSpeed.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudPlaybackSpeed.StyleManager = null;
            this.nudPlaybackSpeed.TabIndex = 4;
            this.nudPlaybackSpeed.Theme = MetroFramework.MetroThemeStyle.Light;
            this.nudPlaybackSpeed.UseAlternateColors = false;
            this.nudPlaybackSpeed.UseCustomBackColor = false;
            this.nudPlaybackSpeed.UseCustomFontSize = false;
            this.nudPlaybackSpeed.UseCustomForeColor = false;
            this.nudPlaybackSpeed.UseSelectable = false;
            this.nudPlaybackSpeed.UseStyleColors = false;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.FontSize = MetroFramework.MetroLabelSize.ExtraSmall;
            this.metroLabel2.FontWeight = MetroFramework.MetroLabelWeight.Bold;
            this.metroLabel2.Location = new System.Drawing.Point(119, 1);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(80, 12);
            this.metroLabel2.TabIndex = 3;
            this.metroLabel2.Text = "Playback Speed:";
            // 
            // btnStop
            // 
            this.btnStop.BackgroundImage = global::CreatorSuiteAPI.Properties.Resources.Stop;
            this.btnStop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnStop.Location = new System.Drawing.Point(86, 14);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(26, 26);
            this.btnStop.TabIndex = 7;
            this.btnStop.UseSelectable = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnPause
            // 
            this.btnPause.BackgroundImage = global::CreatorSuiteAPI.Properties.Resources.pause;
            this.btnPause.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPause.Location = new System.Drawing.Point(54, 14);
            this.btnPause.Name = "btnPause";
            this.btnPause.Size = new System.Drawing.Size(26, 26);
            this.btnPause.TabIndex = 6;
            this.btnPause.UseSelectable = true;
            this.btnPause.Click += new System.EventHandler(this.btnPause_Click);
            // 
            // btnPlay
            // 
            this.btnPlay.BackgroundImage = global::CreatorSuiteAPI.Properties.Resources.Play;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.btnPlay.Location = new System.Drawing.Point(22, 14);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(26, 26);
            this.btnPlay.TabIndex = 5;
            this.btnPlay.UseSelectable = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // pnlTimelineControl
            // 
            this.pnlTimelineControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTimelineControl.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlTimelineControl.Controls.Add(this.timelineView);
            this.pnlTimelineControl.HorizontalScrollbarBarColor = true;
            this.pnlTimelineControl.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTimelineControl.HorizontalScrollbarSize = 10;
            this.pnlTimelineControl.Location = new System.Drawing.Point(20, 71);
            this.pnlTimelineControl.Name = "pnlTimelineControl";
            this.pnlTimelineControl.Size = new System.Drawing.Size(1090, 416);
            this.pnlTimelineControl.TabIndex = 1;
            this.pnlTimelineControl.UseStyleColors = true;
            this.pnlTimelineControl.VerticalScrollbarBarColor = true;
            this.pnlTimelineControl.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTimelineControl.VerticalScrollbarSize = 10;
            // 
            // timelineView
            // 
            this.timelineView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.timelineView.BackColor = System.Drawing.Color.Transparent;
            this.timelineView.FontWidth = 200;
            this.timelineView.Location = new System.Drawing.Point(3, 0);
            this.timelineView.Name = "timelineView";
            this.timelineView.ScrollbarPosition = 8.996173F;
            this.timelineView.ScrubberPosition = 0F;
            this.timelineView.Size = new System.Drawing.Size(1082, 411);
            this.timelineView.TabIndex = 2;
            this.timelineView.Text = "timelineView";
            this.timelineView.TimelineMaximum = 600F;
            this.timelineView.TrackHeight = 25;
            this.timelineView.VisibleUnitWidth = 17.64F;
            // 
            // pnlTimeControl
            // 
            this.pnlTimeControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlTimeControl.Controls.Add(this.btnStop);
            this.pnlTimeControl.Controls.Add(this.nudPlaybackSpeed);
            this.pnlTimeControl.Controls.Add(this.btnPause);
            this.pnlTimeControl.Controls.Add(this.metroLabel2);
            this.pnlTimeControl.Controls.Add(this.btnPlay);
            this.pnlTimeControl.Controls.Add(this.trackbarTime);
            this.pnlTimeControl.HorizontalScrollbarBarColor = true;
            this.pnlTimeControl.HorizontalScrollbarHighlightOnWheel = false;
            this.pnlTimeControl.HorizontalScrollbarSize = 10;
            this.pnlTimeControl.Location = new System.Drawing.Point(20, 10);
            this.pnlTimeControl.Name = "pnlTimeControl";
            this.pnlTimeControl.Size = new System.Drawing.Size(1090, 59);
            this.pnlTimeControl.TabIndex = 0;
            this.pnlTimeControl.VerticalScrollbarBarColor = true;
            this.pnlTimeControl.VerticalScrollbarHighlightOnWheel = false;
            this.pnlTimeControl.VerticalScrollbarSize = 10;
            // 
            // trackbarTime
            // 
            this.trackbarTime.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trackbarTime.BackColor = System.Drawing.Color.Transparent;
            this.trackbarTime.Location = new System.Drawing.Point(203, 2);
            this.trackbarTime.Maximum = 1800F;
            this.trackbarTime.Minimum = 0F;
            this.trackbarTime.Name = "trackbarTime";
            this.trackbarTime.Size = new System.Drawing.Size(884, 53);
            this.trackbarTime.TabIndex = 2;
            this.trackbarTime.Text = "metroTrackBarFloat1";
            this.trackbarTime.Value = 0F;
            // 
            // Timeline
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1133, 591);
            this.Controls.Add(this.pnlKeyframeControls);
            this.Controls.Add(this.pnlTimelineControl);
            this.Controls.Add(this.pnlTimeControl);
            this.DisplayHeader = false;
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.Float | WeifenLuo.WinFormsUI.Docking.DockAreas.Document)));
            this.HideOnClose = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Movable = false;
            this.Name = "Timeline";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowControls = false;
            this.Text = "Timeline";
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.pnlKeyframeControls.ResumeLayout(false);
            this.pnlKeyframeControls.PerformLayout();
            this.metroPanelValueControl.ResumeLayout(false);
            this.metroPanelValueControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudY)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudX)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudFloat)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPlaybackSpeed)).EndInit();
            this.pnlTimelineControl.ResumeLayout(false);
            this.pnlTimeControl.ResumeLayout(false);
            this.pnlTimeControl.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private MetroFramework.Controls.MetroPanel pnlTimeControl;
        private MetroFramework.Controls.MetroPanel pnlTimelineControl;
        private MetroFramework.Controls.TimelineView timelineView;
        private MetroFramework.Controls.MetroPanel pnlKeyframeControls;
        private MetroFramework.Controls.MetroTrackBarFloat trackbarTime;
        private MetroFramework.Controls.MetroLabel lblSelectedKeyframes;
        private MetroFramework.Controls.MetroPanel metroPanelValueControl;
        private MetroFramework.Controls.MetroNumericUpDown nudTime;
        private MetroFramework.Controls.MetroComboBox cboBlend;
        private MetroFramework.Controls.MetroLabel lblTime;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroLabel lblValue;
        private Unclassified.UI.ColorButton colorBox;
        private MetroFramework.Controls.MetroNumericUpDown nudFloat;
        private MetroFramework.Controls.MetroToggle toggleBool;
        private MetroFramework.Controls.MetroNumericUpDown nudZ;
        private MetroFramework.Controls.MetroNumericUpDown nudY;
        private MetroFramework.Controls.MetroNumericUpDown nudX;
        private MetroFramework.Controls.MetroNumericUpDown nudPlaybackSpeed;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroButton btnPlay;
        private MetroFramework.Controls.MetroButton btnStop;
        private MetroFramework.Controls.MetroButton btnPause;
        private MetroFramework.Controls.MetroComboBox cboSequences;
        private MetroFramework.Controls.MetroButton btnSaveSequence;
        private MetroFramework.Controls.MetroButton btnNewSequence;
    }
}
