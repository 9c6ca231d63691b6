namespace CreatorSuiteAPI
{
    partial class CreatorSuiteAPI
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreatorSuiteAPI));
            this.metroStyleExtender = new MetroFramework.Components.MetroStyleExtender(this.components);
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewTimeline = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewGameSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewParticleList = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewVisibility = new System.Windows.Forms.ToolStripMenuItem();
            this.menuViewRecordingSettings = new System.Windows.Forms.ToolStripMenuItem();
            this.dockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
            this.menuStrip = new MetroFramework.Controls.MetroMenuStrip(this.components);
            this.gamesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.layoutsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveCurrentLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.resetToDefaultLayoutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.updateUIToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // metroStyleExtender
            // 
            this.metroStyleExtender.Theme = MetroFramework.MetroThemeStyle.Dark;
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuViewTimeline,
            this.menuViewGameSettings,
            this.menuViewParticleList,
            this.menuViewVisibility,
            this.menuViewRecordingSettings});
            this.viewToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.viewToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(50, 23);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // menuViewTimeline
            // 
            this.menuViewTimeline.Checked = true;
            this.menuViewTimeline.CheckOnClick = true;
            this.menuViewTimeline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewTimeline.Name = "menuViewTimeline";
            this.menuViewTimeline.Size = new System.Drawing.Size(192, 24);
            this.menuViewTimeline.Text = "Timeline";
            // 
            // menuViewGameSettings
            // 
            this.menuViewGameSettings.Checked = true;
            this.menuViewGameSettings.CheckOnClick = true;
            this.menuViewGameSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewGameSettings.Name = "menuViewGameSettings";
            this.menuViewGameSettings.Size = new System.Drawing.Size(192, 24);
            this.menuViewGameSettings.Text = "Game Settings";
            // 
            // menuViewParticleList
            // 
            this.menuViewParticleList.Checked = true;
            this.menuViewParticleList.CheckOnClick = true;
            this.menuViewParticleList.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewParticleList.Name = "menuViewParticleList";
            this.menuViewParticleList.Size = new System.Drawing.Size(192, 24);
            this.menuViewParticleList.Text = "Particle List";
            // 
            // menuViewVisibility
            // 
            this.menuViewVisibility.Checked = true;
            this.menuViewVisibility.CheckOnClick = true;
            this.menuViewVisibility.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewVisibility.Name = "menuViewVisibility";
            this.menuViewVisibility.Size = new System.Drawing.Size(192, 24);
            this.menuViewVisibility.Text = "Visibility";
            // 
            // menuViewRecordingSettings
            // 
            this.menuViewRecordingSettings.Checked = true;
            this.menuViewRecordingSettings.CheckOnClick = true;
            this.menuViewRecordingSettings.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuViewRecordingSettings.Name = "menuViewRecordingSettings";
            this.menuViewRecordingSettings.Size = new System.Drawing.Size(192, 24);
            this.menuViewRecordingSettings.Text = "Recording Settings";
            this.menuViewRecordingSettings.Click += new System.EventHandler(this.menuViewRecordingSettings_Click);
            // 
            // dockPanel
            // 
            this.dockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dockPanel.Location = new System.Drawing.Point(20, 87);
            this.dockPanel.Name = "dockPanel";
            this.dockPanel.Size = new System.Drawing.Size(1460, 663);
            this.dockPanel.TabIndex = 0;
            // 
            // menuStrip
            // 
            this.menuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.menuStrip.Font = new System.Drawing.Font("Segoe UI Light", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.menuStrip.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gamesToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.layoutsToolStripMenuItem,
            this.settingsToolStripMenuItem});
            this.menuStrip.Location = new System.Drawing.Point(20, 60);
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1460, 27);
            this.menuStrip.TabIndex = 3;
            this.menuStrip.Text = "menuStripe";
            // 
            // gamesToolStripMenuItem
            // 
            this.gamesToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.gamesToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.gamesToolStripMenuItem.Name = "gamesToolStripMenuItem";
            this.gamesToolStripMenuItem.Size = new System.Drawing.Size(63, 23);
            this.gamesToolStripMenuItem.Text = "Games";
            // 
            // layoutsToolStripMenuItem
            // 
            this.layoutsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveCurrentLayoutToolStripMenuItem,
            this.resetToDefaultLayoutToolStripMenuItem,
            this.updateUIToolStripMenuItem,
            this.toolStripSeparator1});
            this.layoutsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.layoutsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.layoutsToolStripMenuItem.Name = "layoutsToolStripMenuItem";
            this.layoutsToolStripMenuItem.Size = new System.Drawing.Size(69, 23);
            this.layoutsToolStripMenuItem.Text = "Layouts";
            // 
            // saveCurrentLayoutToolStripMenuItem
            // 
            this.saveCurrentLayoutToolStripMenuItem.Name = "saveCurrentLayoutToolStripMenuItem";
            this.saveCurrentLayoutToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.saveCurrentLayoutToolStripMenuItem.Text = "Save Current Layout";
            this.saveCurrentLayoutToolStripMenuItem.Click += new System.EventHandler(this.saveCurrentLayoutToolStripMenuItem_Click);
            // 
            // resetToDefaultLayoutToolStripMenuItem
            // 
            this.resetToDefaultLayoutToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.resetToDefaultLayoutToolStripMenuItem.Name = "resetToDefaultLayoutToolStripMenuItem";
            this.resetToDefaultLayoutToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.resetToDefaultLayoutToolStripMenuItem.Text = "Reset To Default Layout";
            this.resetToDefaultLayoutToolStripMenuItem.Click += new System.EventHandler(this.resetToDefaultLayoutToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(221, 6);
            // 
            // settingsToolStripMenuItem
            // 
            this.settingsToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.settingsToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.settingsToolStripMenuItem.Name = "settingsToolStripMenuItem";
            this.settingsToolStripMenuItem.Size = new System.Drawing.Size(70, 23);
            this.settingsToolStripMenuItem.Text = "Settings";
            // 
            // updateUIToolStripMenuItem
            // 
            this.updateUIToolStripMenuItem.Name = "updateUIToolStripMenuItem";
            this.updateUIToolStripMenuItem.Size = new System.Drawing.Size(224, 24);
            this.updateUIToolStripMenuItem.Text = "Update UI";
            this.updateUIToolStripMenuItem.Click += new System.EventHandler(this.updateUIToolStripMenuItem_Click);
            // 
            // CreatorSuiteAPI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackImage = global::CreatorSuiteAPI.Properties.Resources.Square_Logo;
            this.BackImagePadding = new System.Windows.Forms.Padding(12, 8, 0, 0);
            this.BackMaxSize = 47;
            this.ClientSize = new System.Drawing.Size(1500, 770);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "CreatorSuiteAPI";
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.Text = "Creator Suite: ReplayAPI";
            this.TextPadding = new System.Drawing.Point(55, 16);
            this.Theme = MetroFramework.MetroThemeStyle.Dark;
            this.TransparencyKey = System.Drawing.Color.Empty;
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MetroFramework.Components.MetroStyleExtender metroStyleExtender;
        private WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel;
        private MetroFramework.Controls.MetroMenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem settingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem layoutsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuViewTimeline;
        private System.Windows.Forms.ToolStripMenuItem menuViewGameSettings;
        private System.Windows.Forms.ToolStripMenuItem gamesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuViewParticleList;
        private System.Windows.Forms.ToolStripMenuItem menuViewVisibility;
        private System.Windows.Forms.ToolStripMenuItem saveCurrentLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetToDefaultLayoutToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem menuViewRecordingSettings;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.ToolStripMenuItem updateUIToolStripMenuItem;
    }
}
