namespace CreatorSuiteAPI
{
    partial class Settings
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
            this.components = new System.ComponentModel.Container();
            this.btnSaveSettings = new MetroFramework.Controls.MetroButton();
            this.btnCancel = new MetroFramework.Controls.MetroButton();
            this.metroTabControl = new MetroFramework.Controls.MetroTabControl();
            this.tabPage1 = new MetroFramework.Controls.MetroTabPage();
            this.metroLabel5 = new MetroFramework.Controls.MetroLabel();
            this.nudTimelineFPSCap = new MetroFramework.Controls.MetroNumericUpDown();
            this.metroStyleManager = new MetroFramework.Components.MetroStyleManager(this.components);
            this.metroLabel4 = new MetroFramework.Controls.MetroLabel();
            this.nudRewindTime = new MetroFramework.Controls.MetroNumericUpDown();
            this.metroLabel3 = new MetroFramework.Controls.MetroLabel();
            this.cboDefaultBlend = new MetroFramework.Controls.MetroComboBox();
            this.metroLabel2 = new MetroFramework.Controls.MetroLabel();
            this.metroLabel1 = new MetroFramework.Controls.MetroLabel();
            this.toggleShowAddKeyframe = new MetroFramework.Controls.MetroToggle();
            this.btnTrackDown = new MetroFramework.Controls.MetroButton();
            this.btnTrackUp = new MetroFramework.Controls.MetroButton();
            this.trackCheckedListBox = new System.Windows.Forms.CheckedListBox();
            this.tabPage2 = new MetroFramework.Controls.MetroTabPage();
            this.hotkeyPanel = new MetroFramework.Controls.MetroPanel();
            this.metroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.metroTabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimelineFPSCap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRewindTime)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnSaveSettings
            // 
            this.btnSaveSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSaveSettings.Location = new System.Drawing.Point(13, 403);
            this.btnSaveSettings.Name = "btnSaveSettings";
            this.btnSaveSettings.Size = new System.Drawing.Size(125, 41);
            this.btnSaveSettings.TabIndex = 0;
            this.btnSaveSettings.Text = "Save";
            this.btnSaveSettings.UseSelectable = true;
            this.btnSaveSettings.Click += new System.EventHandler(this.btnSaveSettings_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(144, 403);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(125, 41);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseSelectable = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // metroTabControl
            // 
            this.metroTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroTabControl.Controls.Add(this.tabPage1);
            this.metroTabControl.Controls.Add(this.tabPage2);
            this.metroTabControl.Location = new System.Drawing.Point(11, 47);
            this.metroTabControl.Name = "metroTabControl";
            this.metroTabControl.SelectedIndex = 0;
            this.metroTabControl.Size = new System.Drawing.Size(870, 356);
            this.metroTabControl.TabIndex = 2;
            this.metroTabControl.UseSelectable = true;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.metroLabel5);
            this.tabPage1.Controls.Add(this.nudTimelineFPSCap);
            this.tabPage1.Controls.Add(this.metroLabel4);
            this.tabPage1.Controls.Add(this.nudRewindTime);
            this.tabPage1.Controls.Add(this.metroLabel3);
            this.tabPage1.Controls.Add(this.cboDefaultBlend);
            this.tabPage1.Controls.Add(this.metroLabel2);
            this.tabPage1.Controls.Add(this.metroLabel1);
            this.tabPage1.Controls.Add(this.toggleShowAddKeyframe);
            this.tabPage1.Controls.Add(this.btnTrackDown);
            this.tabPage1.Controls.Add(this.btnTrackUp);
            this.tabPage1.Controls.Add(this.trackCheckedListBox);
            this.tabPage1.HorizontalScrollbarBarColor = true;
            this.tabPage1.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage1.HorizontalScrollbarSize = 10;
            this.tabPage1.Location = new System.Drawing.Point(4, 38);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(862, 314);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Tracks";
            this.tabPage1.VerticalScrollbarBarColor = true;
            this.tabPage1.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage1.VerticalScrollbarSize = 10;
            // 
            // metroLabel5
            // 
            this.metroLabel5.AutoSize = true;
            this.metroLabel5.Location = new System.Drawing.Point(505, 100);
            this.metroLabel5.Name = "metroLabel5";
            this.metroLabel5.Size = new System.Drawing.Size(115, 19);
            this.metroLabel5.TabIndex = 12;
            this.metroLabel5.Text = "Timeline FPS Cap:";
            // 
            // nudTimelineFPSCap
            // 
            this.nudTimelineFPSCap.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.nudTimelineFPSCap.CustomDrawButtons = false;
            this.nudTimelineFPSCap.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudTimelineFPSCap.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.nudTimelineFPSCap.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudTimelineFPSCap.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTimelineFPSCap.Location = new System.Drawing.Point(676, 103);
            this.nudTimelineFPSCap.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.nudTimelineFPSCap.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.nudTimelineFPSCap.Name = "nudTimelineFPSCap";
            this.nudTimelineFPSCap.OverridenFontSize = 14F;
            this.nudTimelineFPSCap.Size = new System.Drawing.Size(58, 26);
            this.nudTimelineFPSCap.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudTimelineFPSCap.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudTimelineFPSCap.StyleManager = this.metroStyleManager;
            this.nudTimelineFPSCap.TabIndex = 11;
            this.nudTimelineFPSCap.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.nudTimelineFPSCap.UseAlternateColors = false;
            this.nudTimelineFPSCap.UseCustomBackColor = false;
            this.nudTimelineFPSCap.UseCustomFontSize = false;
            this.nudTimelineFPSCap.UseCustomForeColor = false;
            this.nudTimelineFPSCap.UseSelectable = false;
            this.nudTimelineFPSCap.UseStyleColors = false;
            this.nudTimelineFPSCap.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // metroStyleManager
            // 
            this.metroStyleManager.Owner = this;
            this.metroStyleManager.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // metroLabel4
            // 
            this.metroLabel4.AutoSize = true;
            this.metroLabel4.Location = new System.Drawing.Point(460, 114);
            this.metroLabel4.Name = "metroLabel4";
            this.metroLabel4.Size = new System.Drawing.Size(212, 19);
            this.metroLabel4.TabIndex = 10;
            this.metroLabel4.Text = "(Higher = Higher Tool CPU Usage)";
            // 
            // nudRewindTime
            // 
            this.nudRewindTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(34)))), ((int)(((byte)(34)))));
            this.nudRewindTime.CustomDrawButtons = false;
            this.nudRewindTime.DecimalPlaces = 3;
            this.nudRewindTime.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.nudRewindTime.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.nudRewindTime.FontWeight = MetroFramework.MetroLabelWeight.Light;
            this.nudRewindTime.LargeIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudRewindTime.Location = new System.Drawing.Point(675, 71);
            this.nudRewindTime.Name = "nudRewindTime";
            this.nudRewindTime.OverridenFontSize = 14F;
            this.nudRewindTime.Size = new System.Drawing.Size(58, 26);
            this.nudRewindTime.SmallIncrement = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudRewindTime.Style = MetroFramework.MetroColorStyle.Blue;
            this.nudRewindTime.StyleManager = this.metroStyleManager;
            this.nudRewindTime.TabIndex = 9;
            this.nudRewindTime.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.nudRewindTime.UseAlternateColors = false;
            this.nudRewindTime.UseCustomBackColor = false;
            this.nudRewindTime.UseCustomFontSize = false;
            this.nudRewindTime.UseCustomForeColor = false;
            this.nudRewindTime.UseSelectable = false;
            this.nudRewindTime.UseStyleColors = false;
            this.nudRewindTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // metroLabel3
            // 
            this.metroLabel3.AutoSize = true;
            this.metroLabel3.Location = new System.Drawing.Point(502, 75);
            this.metroLabel3.Name = "metroLabel3";
            this.metroLabel3.Size = new System.Drawing.Size(168, 19);
            this.metroLabel3.TabIndex = 8;
            this.metroLabel3.Text = "Activate Keyframes Rewind:";
            // 
            // cboDefaultBlend
            // 
            this.cboDefaultBlend.FormattingEnabled = true;
            this.cboDefaultBlend.ItemHeight = 23;
            this.cboDefaultBlend.Location = new System.Drawing.Point(676, 36);
            this.cboDefaultBlend.Name = "cboDefaultBlend";
            this.cboDefaultBlend.Size = new System.Drawing.Size(178, 29);
            this.cboDefaultBlend.TabIndex = 7;
            this.cboDefaultBlend.UseSelectable = true;
            // 
            // metroLabel2
            // 
            this.metroLabel2.AutoSize = true;
            this.metroLabel2.Location = new System.Drawing.Point(520, 41);
            this.metroLabel2.Name = "metroLabel2";
            this.metroLabel2.Size = new System.Drawing.Size(149, 19);
            this.metroLabel2.TabIndex = 6;
            this.metroLabel2.Text = "Default Keyframe Blend:";
            // 
            // metroLabel1
            // 
            this.metroLabel1.AutoSize = true;
            this.metroLabel1.Location = new System.Drawing.Point(434, 9);
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Size = new System.Drawing.Size(235, 19);
            this.metroLabel1.TabIndex = 5;
            this.metroLabel1.Text = "Show Add Keyframe Button On Tracks:";
            // 
            // toggleShowAddKeyframe
            // 
            this.toggleShowAddKeyframe.AutoSize = true;
            this.toggleShowAddKeyframe.DisplayStatus = false;
            this.toggleShowAddKeyframe.Location = new System.Drawing.Point(675, 11);
            this.toggleShowAddKeyframe.Name = "toggleShowAddKeyframe";
            this.toggleShowAddKeyframe.Size = new System.Drawing.Size(50, 17);
            this.toggleShowAddKeyframe.TabIndex = 4;
            this.toggleShowAddKeyframe.Text = "Off";
            this.toggleShowAddKeyframe.UseSelectable = true;
            // 
            // btnTrackDown
            // 
            this.btnTrackDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrackDown.Location = new System.Drawing.Point(393, 140);
            this.btnTrackDown.Name = "btnTrackDown";
            this.btnTrackDown.Size = new System.Drawing.Size(40, 40);
            this.btnTrackDown.TabIndex = 3;
            this.btnTrackDown.Text = "\\/";
            this.btnTrackDown.UseSelectable = true;
            this.btnTrackDown.Click += new System.EventHandler(this.btnTrackDown_Click);
            // 
            // btnTrackUp
            // 
            this.btnTrackUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnTrackUp.Location = new System.Drawing.Point(393, 94);
            this.btnTrackUp.Name = "btnTrackUp";
            this.btnTrackUp.Size = new System.Drawing.Size(40, 40);
            this.btnTrackUp.TabIndex = 2;
            this.btnTrackUp.Text = "/\\";
            this.btnTrackUp.UseSelectable = true;
            this.btnTrackUp.Click += new System.EventHandler(this.btnTrackUp_Click);
            // 
            // trackCheckedListBox
            // 
            this.trackCheckedListBox.AllowDrop = true;
            this.trackCheckedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.metroStyleExtender.SetApplyMetroTheme(this.trackCheckedListBox, true);
            this.trackCheckedListBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.trackCheckedListBox.FormattingEnabled = true;
            this.trackCheckedListBox.Location = new System.Drawing.Point(0, 0);
            this.trackCheckedListBox.Name = "trackCheckedListBox";
            this.trackCheckedListBox.Size = new System.Drawing.Size(387, 300);
            this.trackCheckedListBox.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.hotkeyPanel);
            this.tabPage2.HorizontalScrollbarBarColor = true;
            this.tabPage2.HorizontalScrollbarHighlightOnWheel = false;
            this.tabPage2.HorizontalScrollbarSize = 10;
            this.tabPage2.Location = new System.Drawing.Point(4, 38);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(862, 314);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Hotkeys";
            this.tabPage2.VerticalScrollbarBarColor = true;
            this.tabPage2.VerticalScrollbarHighlightOnWheel = false;
            this.tabPage2.VerticalScrollbarSize = 10;
            // 
            // hotkeyPanel
            // 
            this.hotkeyPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hotkeyPanel.AutoScroll = true;
            this.hotkeyPanel.HorizontalScrollbar = true;
            this.hotkeyPanel.HorizontalScrollbarBarColor = true;
            this.hotkeyPanel.HorizontalScrollbarHighlightOnWheel = false;
            this.hotkeyPanel.HorizontalScrollbarSize = 10;
            this.hotkeyPanel.Location = new System.Drawing.Point(0, 0);
            this.hotkeyPanel.Name = "hotkeyPanel";
            this.hotkeyPanel.Size = new System.Drawing.Size(862, 314);
            this.hotkeyPanel.TabIndex = 2;
            this.hotkeyPanel.VerticalScrollbar = true;
            this.hotkeyPanel.VerticalScrollbarBarColor = true;
            this.hotkeyPanel.VerticalScrollbarHighlightOnWheel = false;
            this.hotkeyPanel.VerticalScrollbarSize = 10;
            // 
            // Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 450);
            this.Closeable = false;
            this.Controls.Add(this.metroTabControl);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSaveSettings);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Settings";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Settings";
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.TopMost = true;
            this.metroTabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudTimelineFPSCap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.metroStyleManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudRewindTime)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private MetroFramework.Controls.MetroButton btnSaveSettings;
        private MetroFramework.Controls.MetroButton btnCancel;
        private MetroFramework.Controls.MetroTabControl metroTabControl;
        private MetroFramework.Controls.MetroTabPage tabPage1;
        private System.Windows.Forms.CheckedListBox trackCheckedListBox;
        private MetroFramework.Components.MetroStyleExtender metroStyleExtender;
        private MetroFramework.Components.MetroStyleManager metroStyleManager;
        private MetroFramework.Controls.MetroButton btnTrackDown;
        private MetroFramework.Controls.MetroButton btnTrackUp;
        private MetroFramework.Controls.MetroTabPage tabPage2;
        private MetroFramework.Controls.MetroPanel hotkeyPanel;
        private MetroFramework.Controls.MetroToggle toggleShowAddKeyframe;
        private MetroFramework.Controls.MetroLabel metroLabel1;
        private MetroFramework.Controls.MetroComboBox cboDefaultBlend;
        private MetroFramework.Controls.MetroLabel metroLabel2;
        private MetroFramework.Controls.MetroLabel metroLabel3;
        private MetroFramework.Controls.MetroNumericUpDown nudRewindTime;
        private MetroFramework.Controls.MetroNumericUpDown nudTimelineFPSCap;
        private MetroFramework.Controls.MetroLabel metroLabel4;
        private MetroFramework.Controls.MetroLabel metroLabel5;
    }
}
