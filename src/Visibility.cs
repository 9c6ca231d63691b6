/*
 * Builds a docked side panel of checkboxes that turn individual render layers of a replay on and
 * off, such as interface parts, health bars, outlines, fog of war, particles and character models.
 * Each checkbox is two-way data-bound to one boolean property of the shared RenderData singleton.
 * The constructor also registers a hotkey per layer that flips the same property. Clicks and
 * hotkeys therefore both write to one place, RenderData, instead of talking to each other.
 * InitializeComponent must run before styling, binding and hotkey registration, because those
 * steps use the checkbox fields it creates.
 */
using System;
using CreatorSuite.Core.Shared.Extensions;
using CreatorSuiteAPI.ReplayAPI;
using WeifenLuo.WinFormsUI.Docking;
using CreatorSuite.Core.Shared.Delegates;
using MetroFramework.Controls;

namespace CreatorSuiteAPI {
  /// <summary>
  /// A fixed-size, header-less dockable form that opens docked on the left; its 26 checkboxes are
  /// the only controls and carry no event handlers of their own, since all state flows through data
  /// bindings.
  /// </summary>
  public class Visibility : DockableMetroForm {
    #region Form Code

    /// <summary>
    /// Designer-owned container for non-visual components; it stays null unless the designer adds
    /// such components, which is why Dispose checks it first.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Releases the designer container only on an explicit dispose (disposing true) and only if it
    /// exists, then lets the base dockable form release the rest. With HideOnClose set in the
    /// designer, closing the panel hides it instead of disposing it, so this runs when the form is
    /// really torn down.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.chkShowEnvironment = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowSelectedOutline = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowHoverOutline = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowAnnouncerText = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowFloatingText = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowChampionHealthbars = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowStructureHealthbars = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowWardHealthbars = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowPetHealthbars = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowMinionHealthbars = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowFogOfWar = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowScoreUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowScoreboardUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowFramesUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowMinimapUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowTimelineUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowChatUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowTargetUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowQuestUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowCharacters = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowParticles = new MetroFramework.Controls.MetroCheckBox();
      this.chkReplayUI = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowBanners = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowKillCallouts = new MetroFramework.Controls.MetroCheckBox();
      this.chkShowNeutralTimers = new MetroFramework.Controls.MetroCheckBox();
      this.SuspendLayout();
      // 
      // chkShowEnvironment
      // 
      this.chkShowEnvironment.AutoSize = true;
      this.chkShowEnvironment.Location = new System.Drawing.Point(15, 15);
      this.chkShowEnvironment.Name = "chkShowEnvironment";
      this.chkShowEnvironment.Size = new System.Drawing.Size(123, 15);
      this.chkShowEnvironment.TabIndex = 0;
      this.chkShowEnvironment.Text = "Show Environment";
      this.chkShowEnvironment.UseSelectable = true;
      // 
      // chkShowUI
      // 
      this.chkShowUI.AutoSize = true;
      this.chkShowUI.Location = new System.Drawing.Point(15, 36);
      this.chkShowUI.Name = "chkShowUI";
      this.chkShowUI.Size = new System.Drawing.Size(66, 15);
      this.chkShowUI.TabIndex = 1;
      this.chkShowUI.Text = "Show UI";
      this.chkShowUI.UseSelectable = true;
      // 
      // chkShowSelectedOutline
      // 
      this.chkShowSelectedOutline.AutoSize = true;
      this.chkShowSelectedOutline.Location = new System.Drawing.Point(15, 57);
      this.chkShowSelectedOutline.Name = "chkShowSelectedOutline";
      this.chkShowSelectedOutline.Size = new System.Drawing.Size(141, 15);
      this.chkShowSelectedOutline.TabIndex = 2;
      this.chkShowSelectedOutline.Text = "Show Selected Outline";
      this.chkShowSelectedOutline.UseSelectable = true;
      // 
      // chkShowHoverOutline
      // 
      this.chkShowHoverOutline.AutoSize = true;
      this.chkShowHoverOutline.Location = new System.Drawing.Point(15, 78);
      this.chkShowHoverOutline.Name = "chkShowHoverOutline";
      this.chkShowHoverOutline.Size = new System.Drawing.Size(129, 15);
      this.chkShowHoverOutline.TabIndex = 3;
      this.chkShowHoverOutline.Text = "Show Hover Outline";
      this.chkShowHoverOutline.UseSelectable = true;
      // 
      // chkShowAnnouncerText
      // 
      this.chkShowAnnouncerText.AutoSize = true;
      this.chkShowAnnouncerText.Location = new System.Drawing.Point(15, 99);
      this.chkShowAnnouncerText.Name = "chkShowAnnouncerText";
      this.chkShowAnnouncerText.Size = new System.Drawing.Size(139, 15);
      this.chkShowAnnouncerText.TabIndex = 4;
      this.chkShowAnnouncerText.Text = "Show Announcer Text";
      this.chkShowAnnouncerText.UseSelectable = true;
      // 
      // chkShowFloatingText
      // 
      this.chkShowFloatingText.AutoSize = true;
      this.chkShowFloatingText.Location = new System.Drawing.Point(15, 183);
      this.chkShowFloatingText.Name = "chkShowFloatingText";
      this.chkShowFloatingText.Size = new System.Drawing.Size(123, 15);
      this.chkShowFloatingText.TabIndex = 5;
      this.chkShowFloatingText.Text = "Show Floating Text";
      this.chkShowFloatingText.UseSelectable = true;
      // 
      // chkShowChampionHealthbars
      // 
      this.chkShowChampionHealthbars.AutoSize = true;
      this.chkShowChampionHealthbars.Location = new System.Drawing.Point(15, 204);
      this.chkShowChampionHealthbars.Name = "chkShowChampionHealthbars";
      this.chkShowChampionHealthbars.Size = new System.Drawing.Size(171, 15);
      this.chkShowChampionHealthbars.TabIndex = 6;
      this.chkShowChampionHealthbars.Text = "Show Champion Healthbars";
      this.chkShowChampionHealthbars.UseSelectable = true;
      // 
      // chkShowStructureHealthbars
      // 
      this.chkShowStructureHealthbars.AutoSize = true;
      this.chkShowStructureHealthbars.Location = new System.Drawing.Point(15, 225);
      this.chkShowStructureHealthbars.Name = "chkShowStructureHealthbars";
      this.chkShowStructureHealthbars.Size = new System.Drawing.Size(163, 15);
      this.chkShowStructureHealthbars.TabIndex = 7;
      this.chkShowStructureHealthbars.Text = "Show Structure Healthbars";
      this.chkShowStructureHealthbars.UseSelectable = true;
      // 
      // chkShowWardHealthbars
      // 
      this.chkShowWardHealthbars.AutoSize = true;
      this.chkShowWardHealthbars.Location = new System.Drawing.Point(15, 246);
      this.chkShowWardHealthbars.Name = "chkShowWardHealthbars";
      this.chkShowWardHealthbars.Size = new System.Drawing.Size(143, 15);
      this.chkShowWardHealthbars.TabIndex = 8;
      this.chkShowWardHealthbars.Text = "Show Ward Healthbars";
      this.chkShowWardHealthbars.UseSelectable = true;
      // 
      // chkShowPetHealthbars
      // 
      this.chkShowPetHealthbars.AutoSize = true;
      this.chkShowPetHealthbars.Location = new System.Drawing.Point(15, 267);
      this.chkShowPetHealthbars.Name = "chkShowPetHealthbars";
      this.chkShowPetHealthbars.Size = new System.Drawing.Size(132, 15);
      this.chkShowPetHealthbars.TabIndex = 9;
      this.chkShowPetHealthbars.Text = "Show Pet Healthbars";
      this.chkShowPetHealthbars.UseSelectable = true;
      // 
      // chkShowMinionHealthbars
      // 
      this.chkShowMinionHealthbars.AutoSize = true;
      this.chkShowMinionHealthbars.Location = new System.Drawing.Point(15, 288);
      this.chkShowMinionHealthbars.Name = "chkShowMinionHealthbars";
      this.chkShowMinionHealthbars.Size = new System.Drawing.Size(153, 15);
      this.chkShowMinionHealthbars.TabIndex = 10;
      this.chkShowMinionHealthbars.Text = "Show Minion Healthbars";
      this.chkShowMinionHealthbars.UseSelectable = true;
      // 
      // chkShowFogOfWar
      // 
      this.chkShowFogOfWar.AutoSize = true;
      this.chkShowFogOfWar.Location = new System.Drawing.Point(15, 309);
      this.chkShowFogOfWar.Name = "chkShowFogOfWar";
      this.chkShowFogOfWar.Size = new System.Drawing.Size(113, 15);
      this.chkShowFogOfWar.TabIndex = 12;
      this.chkShowFogOfWar.Text = "Show Fog of War";
      this.chkShowFogOfWar.UseSelectable = true;
      // 
      // chkShowScoreUI
      // 
      this.chkShowScoreUI.AutoSize = true;
      this.chkShowScoreUI.Location = new System.Drawing.Point(15, 330);
      this.chkShowScoreUI.Name = "chkShowScoreUI";
      this.chkShowScoreUI.Size = new System.Drawing.Size(98, 15);
      this.chkShowScoreUI.TabIndex = 13;
      this.chkShowScoreUI.Text = "Show Score UI";
      this.chkShowScoreUI.UseSelectable = true;
      // 
      // chkShowScoreboardUI
      // 
      this.chkShowScoreboardUI.AutoSize = true;
      this.chkShowScoreboardUI.Location = new System.Drawing.Point(15, 351);
      this.chkShowScoreboardUI.Name = "chkShowScoreboardUI";
      this.chkShowScoreboardUI.Size = new System.Drawing.Size(129, 15);
      this.chkShowScoreboardUI.TabIndex = 14;
      this.chkShowScoreboardUI.Text = "Show Scoreboard UI";
      this.chkShowScoreboardUI.UseSelectable = true;
      // 
      // chkShowFramesUI
      // 
      this.chkShowFramesUI.AutoSize = true;
      this.chkShowFramesUI.Location = new System.Drawing.Point(15, 372);
      this.chkShowFramesUI.Name = "chkShowFramesUI";
      this.chkShowFramesUI.Size = new System.Drawing.Size(107, 15);
      this.chkShowFramesUI.TabIndex = 15;
      this.chkShowFramesUI.Text = "Show Frames UI";
      this.chkShowFramesUI.UseSelectable = true;
      // 
      // chkShowMinimapUI
      // 
      this.chkShowMinimapUI.AutoSize = true;
      this.chkShowMinimapUI.Location = new System.Drawing.Point(15, 393);
      this.chkShowMinimapUI.Name = "chkShowMinimapUI";
      this.chkShowMinimapUI.Size = new System.Drawing.Size(117, 15);
      this.chkShowMinimapUI.TabIndex = 16;
      this.chkShowMinimapUI.Text = "Show Minimap UI";
      this.chkShowMinimapUI.UseSelectable = true;
      // 
      // chkShowTimelineUI
      // 
      this.chkShowTimelineUI.AutoSize = true;
      this.chkShowTimelineUI.Location = new System.Drawing.Point(15, 414);
      this.chkShowTimelineUI.Name = "chkShowTimelineUI";
      this.chkShowTimelineUI.Size = new System.Drawing.Size(115, 15);
      this.chkShowTimelineUI.TabIndex = 17;
      this.chkShowTimelineUI.Text = "Show Timeline UI";
      this.chkShowTimelineUI.UseSelectable = true;
      // 
      // chkShowChatUI
      // 
      this.chkShowChatUI.AutoSize = true;
      this.chkShowChatUI.Location = new System.Drawing.Point(15, 435);
      this.chkShowChatUI.Name = "chkShowChatUI";
      this.chkShowChatUI.Size = new System.Drawing.Size(94, 15);
      this.chkShowChatUI.TabIndex = 18;
      this.chkShowChatUI.Text = "Show Chat UI";
      this.chkShowChatUI.UseSelectable = true;
      // 
      // chkShowTargetUI
      // 
      this.chkShowTargetUI.AutoSize = true;
      this.chkShowTargetUI.Location = new System.Drawing.Point(15, 456);
      this.chkShowTargetUI.Name = "chkShowTargetUI";
      this.chkShowTargetUI.Size = new System.Drawing.Size(103, 15);
      this.chkShowTargetUI.TabIndex = 19;
      this.chkShowTargetUI.Text = "Show Target UI";
      this.chkShowTargetUI.UseSelectable = true;
      // 
      // chkShowQuestUI
      // 
      this.chkShowQuestUI.AutoSize = true;
      this.chkShowQuestUI.Location = new System.Drawing.Point(15, 477);
      this.chkShowQuestUI.Name = "chkShowQuestUI";
      this.chkShowQuestUI.Size = new System.Drawing.Size(105, 15);
      this.chkShowQuestUI.TabIndex = 20;
      this.chkShowQuestUI.Text = "Show Quests UI";
      this.chkShowQuestUI.UseSelectable = true;
      // 
      // chkShowCharacters
      // 
      this.chkShowCharacters.AutoSize = true;
      this.chkShowCharacters.Location = new System.Drawing.Point(15, 498);
      this.chkShowCharacters.Name = "chkShowCharacters";
      this.chkShowCharacters.Size = new System.Drawing.Size(111, 15);
      this.chkShowCharacters.TabIndex = 21;
      this.chkShowCharacters.Text = "Show Characters";
      this.chkShowCharacters.UseSelectable = true;
      // 
      // chkShowParticles
      // 
      this.chkShowParticles.AutoSize = true;
      this.chkShowParticles.Location = new System.Drawing.Point(15, 519);
      this.chkShowParticles.Name = "chkShowParticles";
      this.chkShowParticles.Size = new System.Drawing.Size(99, 15);
      this.chkShowParticles.TabIndex = 22;
      this.chkShowParticles.Text = "Show Particles";
      this.chkShowParticles.UseSelectable = true;
      // 
      // chkReplayUI
      // 
      this.chkReplayUI.AutoSize = true;
      this.chkReplayUI.Location = new System.Drawing.Point(15, 162);
      this.chkReplayUI.Name = "chkReplayUI";
      this.chkReplayUI.Size = new System.Drawing.Size(104, 15);
      this.chkReplayUI.TabIndex = 23;
      this.chkReplayUI.Text = "Show Replay UI";
      this.chkReplayUI.UseSelectable = true;
      // 
      // chkShowBanners
      // 
      this.chkShowBanners.AutoSize = true;
      this.chkShowBanners.Location = new System.Drawing.Point(15, 540);
      this.chkShowBanners.Name = "chkShowBanners";
      this.chkShowBanners.Size = new System.Drawing.Size(211, 15);
      this.chkShowBanners.TabIndex = 24;
      this.chkShowBanners.Text = "Show Esports Banners (TMNT Only)";
      this.chkShowBanners.UseSelectable = true;
      // 
      // chkShowKillCallouts
      // 
      this.chkShowKillCallouts.AutoSize = true;
      this.chkShowKillCallouts.Location = new System.Drawing.Point(15, 120);
      this.chkShowKillCallouts.Name = "chkShowKillCallouts";
      this.chkShowKillCallouts.Size = new System.Drawing.Size(117, 15);
      this.chkShowKillCallouts.TabIndex = 25;
      this.chkShowKillCallouts.Text = "Show Kill Callouts";
      this.chkShowKillCallouts.UseSelectable = true;
      // 
      // chkShowNeutralTimers
      // 
      this.chkShowNeutralTimers.AutoSize = true;
      this.chkShowNeutralTimers.Location = new System.Drawing.Point(15, 141);
      this.chkShowNeutralTimers.Name = "chkShowNeutralTimers";
      this.chkShowNeutralTimers.Size = new System.Drawing.Size(133, 15);
      this.chkShowNeutralTimers.TabIndex = 26;
      this.chkShowNeutralTimers.Text = "Show Neutral Timers";
      this.chkShowNeutralTimers.UseSelectable = true;
      // 
      // Visibility
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(240, 565);
      this.Controls.Add(this.chkShowNeutralTimers);
      this.Controls.Add(this.chkShowKillCallouts);
      this.Controls.Add(this.chkShowBanners);
      this.Controls.Add(this.chkReplayUI);
      this.Controls.Add(this.chkShowParticles);
      this.Controls.Add(this.chkShowCharacters);
      this.Controls.Add(this.chkShowQuestUI);
      this.Controls.Add(this.chkShowTargetUI);
      this.Controls.Add(this.chkShowChatUI);
      this.Controls.Add(this.chkShowTimelineUI);
      this.Controls.Add(this.chkShowMinimapUI);
      this.Controls.Add(this.chkShowFramesUI);
      this.Controls.Add(this.chkShowScoreboardUI);
      this.Controls.Add(this.chkShowScoreUI);
      this.Controls.Add(this.chkShowFogOfWar);
      this.Controls.Add(this.chkShowMinionHealthbars);
      this.Controls.Add(this.chkShowPetHealthbars);
      this.Controls.Add(this.chkShowWardHealthbars);
      this.Controls.Add(this.chkShowStructureHealthbars);
      this.Controls.Add(this.chkShowChampionHealthbars);
      this.Controls.Add(this.chkShowFloatingText);
      this.Controls.Add(this.chkShowAnnouncerText);
      this.Controls.Add(this.chkShowHoverOutline);
      this.Controls.Add(this.chkShowSelectedOutline);
      this.Controls.Add(this.chkShowUI);
      this.Controls.Add(this.chkShowEnvironment);
      this.DisplayHeader = false;
      this.HideOnClose = true;
      this.Movable = false;
      this.Name = "Visibility";
      this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
      this.Resizable = false;
      this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
      this.ShowControls = false;
      this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
      this.Text = "Visibility";
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion

    /// <summary>
    /// One field per layer, created in InitializeComponent; each is bound to a RenderData property
    /// in the constructor, so renaming a field there is harmless but renaming a bound property is
    /// not.
    /// </summary>
    private MetroFramework.Controls.MetroCheckBox chkShowEnvironment;
    private MetroFramework.Controls.MetroCheckBox chkShowUI;
    private MetroFramework.Controls.MetroCheckBox chkShowSelectedOutline;
    private MetroFramework.Controls.MetroCheckBox chkShowHoverOutline;
    private MetroFramework.Controls.MetroCheckBox chkShowAnnouncerText;
    private MetroFramework.Controls.MetroCheckBox chkShowFloatingText;
    private MetroFramework.Controls.MetroCheckBox chkShowChampionHealthbars;
    private MetroFramework.Controls.MetroCheckBox chkShowStructureHealthbars;
    private MetroFramework.Controls.MetroCheckBox chkShowWardHealthbars;
    private MetroFramework.Controls.MetroCheckBox chkShowPetHealthbars;
    private MetroFramework.Controls.MetroCheckBox chkShowMinionHealthbars;
    private MetroFramework.Controls.MetroCheckBox chkShowFogOfWar;
    private MetroFramework.Controls.MetroCheckBox chkShowScoreUI;
    private MetroFramework.Controls.MetroCheckBox chkShowScoreboardUI;
    private MetroFramework.Controls.MetroCheckBox chkShowFramesUI;
    private MetroFramework.Controls.MetroCheckBox chkShowMinimapUI;
    private MetroFramework.Controls.MetroCheckBox chkShowTimelineUI;
    private MetroFramework.Controls.MetroCheckBox chkShowChatUI;
    private MetroFramework.Controls.MetroCheckBox chkShowTargetUI;
    private MetroFramework.Controls.MetroCheckBox chkShowQuestUI;
    private MetroFramework.Controls.MetroCheckBox chkShowCharacters;
    private MetroFramework.Controls.MetroCheckBox chkShowParticles;
    private MetroFramework.Controls.MetroCheckBox chkReplayUI;
    private MetroFramework.Controls.MetroCheckBox chkShowBanners;
    private MetroFramework.Controls.MetroCheckBox chkShowKillCallouts;
    private MetroFramework.Controls.MetroCheckBox chkShowNeutralTimers;
    #endregion

    /// <summary>
    /// Cached reference to the shared RenderData instance, used by the bindings and the toggle
    /// methods; all 26 toggles read and write this one object.
    /// </summary>
    private readonly RenderData _renderData = RenderData.Instance;

    /// <summary>
    /// Creates the controls, applies the shared style, binds every checkbox to its RenderData
    /// property and registers one hotkey per layer, in that order.
    /// </summary>
    public Visibility() {
      InitializeComponent();

      // Uses the application-wide style manager so the panel matches the other forms; only the
      // form's direct child controls are registered below, which covers all the checkboxes because
      // none is nested in a container.
      StyleManager = CSStyleManager.StyleManager;
      foreach (System.Windows.Forms.Control c in Controls) {
        StyleManager.AddControl(c);
      }

      // Binds Checked to the named RenderData property with formatting enabled; OnPropertyChanged
      // pushes a click into RenderData at once, not on loss of focus. The property name strings
      // must match RenderData exactly, because WinForms rejects a binding to a missing property
      // with an ArgumentException. A checkbox shows a change made elsewhere, for example by a
      // hotkey toggle, only if RenderData raises change notification for that property.
      chkReplayUI.DataBindings.Add("Checked", _renderData, "InterfaceReplay", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowEnvironment.DataBindings.Add("Checked", _renderData, "Environment", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowUI.DataBindings.Add("Checked", _renderData, "InterfaceAll", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowSelectedOutline.DataBindings.Add("Checked", _renderData, "OutlineSelect", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowHoverOutline.DataBindings.Add("Checked", _renderData, "OutlineHover", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowAnnouncerText.DataBindings.Add("Checked", _renderData, "InterfaceAnnounce", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      // The checkbox labels and the RenderData property names differ in several places (Floating
      // Text to FloatingText, Characters to Characters, Show Quests UI to InterfaceQuests), so go
      // by the third argument when tracing which flag a box controls.
      chkShowFloatingText.DataBindings.Add("Checked", _renderData, "FloatingText", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowChampionHealthbars.DataBindings.Add("Checked", _renderData, "HealthBarChampions", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowStructureHealthbars.DataBindings.Add("Checked", _renderData, "HealthBarStructures", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowWardHealthbars.DataBindings.Add("Checked", _renderData, "HealthBarWards", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowPetHealthbars.DataBindings.Add("Checked", _renderData, "HealthBarPets", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowMinionHealthbars.DataBindings.Add("Checked", _renderData, "HealthBarMinions", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowFogOfWar.DataBindings.Add("Checked", _renderData, "FogOfWar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowScoreUI.DataBindings.Add("Checked", _renderData, "InterfaceScore", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowScoreboardUI.DataBindings.Add("Checked", _renderData, "InterfaceScoreboard", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowFramesUI.DataBindings.Add("Checked", _renderData, "InterfaceFrames", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowMinimapUI.DataBindings.Add("Checked", _renderData, "InterfaceMinimap", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowTimelineUI.DataBindings.Add("Checked", _renderData, "InterfaceTimeline", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowChatUI.DataBindings.Add("Checked", _renderData, "InterfaceChat", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowTargetUI.DataBindings.Add("Checked", _renderData, "InterfaceTarget", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowQuestUI.DataBindings.Add("Checked", _renderData, "InterfaceQuests", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowCharacters.DataBindings.Add("Checked", _renderData, "Characters", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowParticles.DataBindings.Add("Checked", _renderData, "Particles", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowBanners.DataBindings.Add("Checked", _renderData, "Banners", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowKillCallouts.DataBindings.Add("Checked", _renderData, "InterfaceKillCallouts", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
      chkShowNeutralTimers.DataBindings.Add("Checked", _renderData, "InterfaceNeutralTimers", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

      // Registers each toggle under the "Visibility" group with a display name and a callback; the
      // three boolean flags are passed the same way for every hotkey. The display name is the key
      // a user sees when binding keys, so changing the text can separate a hotkey from keys
      // already assigned to the old name.
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Environment", ToggleEnvironment, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle UI", ToggleUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Selected Outline", ToggleSelectedOutline, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Hover Outline", ToggleHoverOutline, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Announcer Text", ToggleAnnouncerText, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Replay UI", ToggleReplayUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Floating Text", ToggleFloatingText, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Champion Healthbars", ToggleChampionHealthbars, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Structure HealthBars", ToggleStructureHealthbars, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Ward Healthbars", ToggleWardHealthbars, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Pet Healthbars", TogglePetHealthbars, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Minion Healthbars", ToggleMinionHealthbars, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Fog of War", ToggleFogOfWar, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Score UI", ToggleScoreUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Scoreboard UI", ToggleScoreboardUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Frames UI", ToggleFramesUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Minimap UI", ToggleMinimapUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Timeline UI", ToggleTimelineUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Chat UI", ToggleChatUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Target UI", ToggleTargetUI, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Quests UI", ToggleQuestsUI, true, false, true);
      // The display name says Character Models while the method flips the Characters property that
      // the "Show Characters" checkbox is bound to.
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Character Models", ToggleCharacterModels, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Particles", ToggleParticles, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Banners", ToggleBanners, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Kill Callouts", ToggleKillCallouts, true, false, true);
      Settings.HotkeyManager.TryRegisterHotkey("Visibility", "Toggle Netural Timers", ToggleNeutralTimers, true, false, true);

      // Commits the whole "Visibility" group once, after all 26 registrations, so the group is
      // applied as a batch rather than after each registration.
      Settings.HotkeyManager.TryCommitChanges("Visibility");
    }

    /// <summary>
    /// Every toggle below takes the frame delta required by the hotkey callback signature and
    /// ignores it; it reads the current flag and writes back its negation, so with Banners true one
    /// press sets it false and a second press sets it true again.
    /// </summary>
    private void ToggleBanners(float dt) {
      _renderData.Banners = !_renderData.Banners;
    }

    private void ToggleKillCallouts(float dt) {
      _renderData.InterfaceKillCallouts = !_renderData.InterfaceKillCallouts;
    }

    /// <summary>
    /// Flips InterfaceNeutralTimers, the same property the "Show Neutral Timers" checkbox is bound
    /// to.
    /// </summary>
    private void ToggleNeutralTimers(float dt) {
      _renderData.InterfaceNeutralTimers = !_renderData.InterfaceNeutralTimers;
    }

    private void ToggleParticles(float dt) {
      _renderData.Particles = !_renderData.Particles;
    }

    /// <summary>
    /// Flips Characters; the "Show Characters" checkbox stays in step only through RenderData
    /// change notification, because this method never touches the checkbox.
    /// </summary>
    private void ToggleCharacterModels(float dt) {
      _renderData.Characters = !_renderData.Characters;
    }

    private void ToggleQuestsUI(float dt) {
      _renderData.InterfaceQuests = !_renderData.InterfaceQuests;
    }

    private void ToggleTargetUI(float dt) {
      _renderData.InterfaceTarget = !_renderData.InterfaceTarget;
    }

    private void ToggleChatUI(float dt) {
      _renderData.InterfaceChat = !_renderData.InterfaceChat;
    }

    private void ToggleTimelineUI(float dt) {
      _renderData.InterfaceTimeline = !_renderData.InterfaceTimeline;
    }

    private void ToggleMinimapUI(float dt) {
      _renderData.InterfaceMinimap = !_renderData.InterfaceMinimap;
    }

    private void ToggleFramesUI(float dt) {
      _renderData.InterfaceFrames = !_renderData.InterfaceFrames;
    }

    private void ToggleScoreboardUI(float dt) {
      _renderData.InterfaceScoreboard = !_renderData.InterfaceScoreboard;
    }

    private void ToggleScoreUI(float dt) {
      _renderData.InterfaceScore = !_renderData.InterfaceScore;
    }

    /// <summary>
    /// Flips FogOfWar, the same flag as the "Show Fog of War" checkbox; pressing the hotkey twice
    /// in quick succession restores the starting state, since each call only negates the current
    /// value.
    /// </summary>
    private void ToggleFogOfWar(float dt) {
      _renderData.FogOfWar = !_renderData.FogOfWar;
    }

    private void ToggleMinionHealthbars(float dt) {
      _renderData.HealthBarMinions = !_renderData.HealthBarMinions;
    }

    private void TogglePetHealthbars(float dt) {
      _renderData.HealthBarPets = !_renderData.HealthBarPets;
    }

    private void ToggleWardHealthbars(float dt) {
      _renderData.HealthBarWards = !_renderData.HealthBarWards;
    }

    private void ToggleStructureHealthbars(float dt) {
      _renderData.HealthBarStructures = !_renderData.HealthBarStructures;
    }

    /// <summary>
    /// Flips only HealthBarChampions; the other four health bar flags for structures, wards, pets
    /// and minions each have their own toggle and checkbox and are left unchanged.
    /// </summary>
    private void ToggleChampionHealthbars(float dt) {
      _renderData.HealthBarChampions = !_renderData.HealthBarChampions;
    }

    private void ToggleFloatingText(float dt) {
      _renderData.FloatingText = !_renderData.FloatingText;
    }

    private void ToggleAnnouncerText(float dt) {
      _renderData.InterfaceAnnounce = !_renderData.InterfaceAnnounce;
    }

    private void ToggleHoverOutline(float dt) {
      _renderData.OutlineHover = !_renderData.OutlineHover;
    }

    private void ToggleSelectedOutline(float dt) {
      _renderData.OutlineSelect = !_renderData.OutlineSelect;
    }

    /// <summary>
    /// Flips InterfaceAll only; it does not set the individual interface flags such as
    /// InterfaceChat or InterfaceMinimap, so their checkboxes keep their own values.
    /// </summary>
    private void ToggleUI(float dt) {
      _renderData.InterfaceAll = !_renderData.InterfaceAll;
    }

    /// <summary>
    /// Flips InterfaceReplay, bound to the "Show Replay UI" checkbox, independent of InterfaceAll
    /// at this level.
    /// </summary>
    private void ToggleReplayUI(float dt) {
      _renderData.InterfaceReplay = !_renderData.InterfaceReplay;
    }

    /// <summary>
    /// Flips Environment, the flag behind the first checkbox on the panel.
    /// </summary>
    private void ToggleEnvironment(float dt) {
      _renderData.Environment = !_renderData.Environment;
    }
  }
}
