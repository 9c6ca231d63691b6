namespace CreatorSuiteAPI
{
    partial class GameSettings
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
            this.lblFieldOfView = new MetroFramework.Controls.MetroLabel();
            this.nudFieldOfView = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblNearClip = new MetroFramework.Controls.MetroLabel();
            this.nudNearClip = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblFarClip = new MetroFramework.Controls.MetroLabel();
            this.nudFarClip = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblNavGridOffset = new MetroFramework.Controls.MetroLabel();
            this.nudNavGridOffset = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblSkyboxRotation = new MetroFramework.Controls.MetroLabel();
            this.nudSkyboxRotation = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblSkyboxRadius = new MetroFramework.Controls.MetroLabel();
            this.nudSkyboxRadius = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblSkyboxOffset = new MetroFramework.Controls.MetroLabel();
            this.nudSkyboxOffset = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthFogStart = new MetroFramework.Controls.MetroLabel();
            this.nudDepthFogStart = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthFogEnd = new MetroFramework.Controls.MetroLabel();
            this.nudDepthFogEnd = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthFogIntensity = new MetroFramework.Controls.MetroLabel();
            this.nudDepthFogIntensity = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthFogColor = new MetroFramework.Controls.MetroLabel();
            this.colorDepthFogColor = new Unclassified.UI.ColorButton();
            this.pnlDepthFog = new MetroCheckboxPanel();
            this.lblHeightFogStart = new MetroFramework.Controls.MetroLabel();
            this.nudHeightFogStart = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblHeightFogEnd = new MetroFramework.Controls.MetroLabel();
            this.nudHeightFogEnd = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblHeightFogIntensity = new MetroFramework.Controls.MetroLabel();
            this.nudHeightFogIntensity = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblHeightFogColor = new MetroFramework.Controls.MetroLabel();
            this.colorHeightFogColor = new Unclassified.UI.ColorButton();
            this.pnlHeightFog = new MetroCheckboxPanel();
            this.lblDepthOfFieldCircle = new MetroFramework.Controls.MetroLabel();
            this.nudDepthOfFieldCircle = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthOfFieldWidth = new MetroFramework.Controls.MetroLabel();
            this.nudDepthOfFieldWidth = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthOfFieldNear = new MetroFramework.Controls.MetroLabel();
            this.nudDepthOfFieldNear = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthOfFieldMid = new MetroFramework.Controls.MetroLabel();
            this.nudDepthOfFieldMid = new MetroFramework.Controls.MetroNumericUpDown();
            this.lblDepthOfFieldFar = new MetroFramework.Controls.MetroLabel();
            this.nudDepthOfFieldFar = new MetroFramework.Controls.MetroNumericUpDown();
            this.pnlDepthOfField = new MetroCheckboxPanel();
            this.SuspendLayout();
            // 
            // lblFieldOfView
            // 
            this.lblFieldOfView.AutoSize = true;
            this.lblFieldOfView.Location = new System.Drawing.Point(3, 267);
            this.lblFieldOfView.Name = "lblFieldOfView";
            this.lblFieldOfView.Size = new System.Drawing.Size(110, 19);
            this.lblFieldOfView.TabIndex = 1;
            this.lblFieldOfView.Text = "Field of View:";
            // 
            // nudFieldOfView
            // 
            this.nudFieldOfView.DecimalPlaces = 3;
            this.nudFieldOfView.Location = new System.Drawing.Point(125, 265);
            this.nudFieldOfView.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudFieldOfView.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudFieldOfView.Name = "nudFieldOfView";
            this.nudFieldOfView.Size = new System.Drawing.Size(100, 22);
            this.nudFieldOfView.TabIndex = 2;
            // 
            // lblNearClip
            // 
            this.lblNearClip.AutoSize = true;
            this.lblNearClip.Location = new System.Drawing.Point(3, 295);
            this.lblNearClip.Name = "lblNearClip";
            this.lblNearClip.Size = new System.Drawing.Size(110, 19);
            this.lblNearClip.TabIndex = 3;
            this.lblNearClip.Text = "Near Clip:";
            // 
            // nudNearClip
            // 
            this.nudNearClip.DecimalPlaces = 3;
            this.nudNearClip.Location = new System.Drawing.Point(125, 293);
            this.nudNearClip.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudNearClip.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudNearClip.Name = "nudNearClip";
            this.nudNearClip.Size = new System.Drawing.Size(100, 22);
            this.nudNearClip.TabIndex = 4;
            // 
            // lblFarClip
            // 
            this.lblFarClip.AutoSize = true;
            this.lblFarClip.Location = new System.Drawing.Point(3, 323);
            this.lblFarClip.Name = "lblFarClip";
            this.lblFarClip.Size = new System.Drawing.Size(110, 19);
            this.lblFarClip.TabIndex = 5;
            this.lblFarClip.Text = "Far Clip:";
            // 
            // nudFarClip
            // 
            this.nudFarClip.DecimalPlaces = 3;
            this.nudFarClip.Location = new System.Drawing.Point(125, 321);
            this.nudFarClip.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudFarClip.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudFarClip.Name = "nudFarClip";
            this.nudFarClip.Size = new System.Drawing.Size(100, 22);
            this.nudFarClip.TabIndex = 6;
            // 
            // lblNavGridOffset
            // 
            this.lblNavGridOffset.AutoSize = true;
            this.lblNavGridOffset.Location = new System.Drawing.Point(3, 351);
            this.lblNavGridOffset.Name = "lblNavGridOffset";
            this.lblNavGridOffset.Size = new System.Drawing.Size(110, 19);
            this.lblNavGridOffset.TabIndex = 7;
            this.lblNavGridOffset.Text = "Nav Grid Offset:";
            // 
            // nudNavGridOffset
            // 
            this.nudNavGridOffset.DecimalPlaces = 3;
            this.nudNavGridOffset.Location = new System.Drawing.Point(125, 349);
            this.nudNavGridOffset.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudNavGridOffset.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudNavGridOffset.Name = "nudNavGridOffset";
            this.nudNavGridOffset.Size = new System.Drawing.Size(100, 22);
            this.nudNavGridOffset.TabIndex = 8;
            // 
            // lblSkyboxRotation
            // 
            this.lblSkyboxRotation.AutoSize = true;
            this.lblSkyboxRotation.Location = new System.Drawing.Point(3, 379);
            this.lblSkyboxRotation.Name = "lblSkyboxRotation";
            this.lblSkyboxRotation.Size = new System.Drawing.Size(110, 19);
            this.lblSkyboxRotation.TabIndex = 9;
            this.lblSkyboxRotation.Text = "Skybox Rotation:";
            // 
            // nudSkyboxRotation
            // 
            this.nudSkyboxRotation.DecimalPlaces = 3;
            this.nudSkyboxRotation.Location = new System.Drawing.Point(125, 377);
            this.nudSkyboxRotation.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudSkyboxRotation.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudSkyboxRotation.Name = "nudSkyboxRotation";
            this.nudSkyboxRotation.Size = new System.Drawing.Size(100, 22);
            this.nudSkyboxRotation.TabIndex = 10;
            // 
            // lblSkyboxRadius
            // 
            this.lblSkyboxRadius.AutoSize = true;
            this.lblSkyboxRadius.Location = new System.Drawing.Point(3, 407);
            this.lblSkyboxRadius.Name = "lblSkyboxRadius";
            this.lblSkyboxRadius.Size = new System.Drawing.Size(110, 19);
            this.lblSkyboxRadius.TabIndex = 11;
            this.lblSkyboxRadius.Text = "Skybox Radius:";
            // 
            // nudSkyboxRadius
            // 
            this.nudSkyboxRadius.DecimalPlaces = 3;
            this.nudSkyboxRadius.Location = new System.Drawing.Point(125, 405);
            this.nudSkyboxRadius.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudSkyboxRadius.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudSkyboxRadius.Name = "nudSkyboxRadius";
            this.nudSkyboxRadius.Size = new System.Drawing.Size(100, 22);
            this.nudSkyboxRadius.TabIndex = 12;
            // 
            // lblSkyboxOffset
            // 
            this.lblSkyboxOffset.AutoSize = true;
            this.lblSkyboxOffset.Location = new System.Drawing.Point(3, 435);
            this.lblSkyboxOffset.Name = "lblSkyboxOffset";
            this.lblSkyboxOffset.Size = new System.Drawing.Size(110, 19);
            this.lblSkyboxOffset.TabIndex = 13;
            this.lblSkyboxOffset.Text = "Skybox Offset:";
            // 
            // nudSkyboxOffset
            // 
            this.nudSkyboxOffset.DecimalPlaces = 3;
            this.nudSkyboxOffset.Location = new System.Drawing.Point(125, 433);
            this.nudSkyboxOffset.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudSkyboxOffset.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudSkyboxOffset.Name = "nudSkyboxOffset";
            this.nudSkyboxOffset.Size = new System.Drawing.Size(100, 22);
            this.nudSkyboxOffset.TabIndex = 14;
            // 
            // lblDepthFogStart
            // 
            this.lblDepthFogStart.AutoSize = true;
            this.lblDepthFogStart.Location = new System.Drawing.Point(3, 26);
            this.lblDepthFogStart.Name = "lblDepthFogStart";
            this.lblDepthFogStart.Size = new System.Drawing.Size(110, 19);
            this.lblDepthFogStart.TabIndex = 15;
            this.lblDepthFogStart.Text = "Start:";
            // 
            // nudDepthFogStart
            // 
            this.nudDepthFogStart.DecimalPlaces = 3;
            this.nudDepthFogStart.Location = new System.Drawing.Point(122, 24);
            this.nudDepthFogStart.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthFogStart.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthFogStart.Name = "nudDepthFogStart";
            this.nudDepthFogStart.Size = new System.Drawing.Size(100, 22);
            this.nudDepthFogStart.TabIndex = 16;
            // 
            // lblDepthFogEnd
            // 
            this.lblDepthFogEnd.AutoSize = true;
            this.lblDepthFogEnd.Location = new System.Drawing.Point(3, 54);
            this.lblDepthFogEnd.Name = "lblDepthFogEnd";
            this.lblDepthFogEnd.Size = new System.Drawing.Size(110, 19);
            this.lblDepthFogEnd.TabIndex = 17;
            this.lblDepthFogEnd.Text = "End:";
            // 
            // nudDepthFogEnd
            // 
            this.nudDepthFogEnd.DecimalPlaces = 3;
            this.nudDepthFogEnd.Location = new System.Drawing.Point(122, 52);
            this.nudDepthFogEnd.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthFogEnd.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthFogEnd.Name = "nudDepthFogEnd";
            this.nudDepthFogEnd.Size = new System.Drawing.Size(100, 22);
            this.nudDepthFogEnd.TabIndex = 18;
            // 
            // lblDepthFogIntensity
            // 
            this.lblDepthFogIntensity.AutoSize = true;
            this.lblDepthFogIntensity.Location = new System.Drawing.Point(3, 82);
            this.lblDepthFogIntensity.Name = "lblDepthFogIntensity";
            this.lblDepthFogIntensity.Size = new System.Drawing.Size(110, 19);
            this.lblDepthFogIntensity.TabIndex = 19;
            this.lblDepthFogIntensity.Text = "Intensity:";
            // 
            // nudDepthFogIntensity
            // 
            this.nudDepthFogIntensity.DecimalPlaces = 3;
            this.nudDepthFogIntensity.Location = new System.Drawing.Point(122, 80);
            this.nudDepthFogIntensity.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthFogIntensity.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthFogIntensity.Name = "nudDepthFogIntensity";
            this.nudDepthFogIntensity.Size = new System.Drawing.Size(100, 22);
            this.nudDepthFogIntensity.TabIndex = 20;
            // 
            // lblDepthFogColor
            // 
            this.lblDepthFogColor.AutoSize = true;
            this.lblDepthFogColor.Location = new System.Drawing.Point(3, 110);
            this.lblDepthFogColor.Name = "lblDepthFogColor";
            this.lblDepthFogColor.Size = new System.Drawing.Size(110, 19);
            this.lblDepthFogColor.TabIndex = 21;
            this.lblDepthFogColor.Text = "Colour:";
            // 
            // colorDepthFogColor
            // 
            this.colorDepthFogColor.Location = new System.Drawing.Point(122, 108);
            this.colorDepthFogColor.Name = "colorDepthFogColor";
            this.colorDepthFogColor.Size = new System.Drawing.Size(61, 25);
            this.colorDepthFogColor.TabIndex = 22;
            this.colorDepthFogColor.UseSelectable = true;
            // 
            // pnlDepthFog
            // 
            this.pnlDepthFog.Controls.Add(this.lblDepthFogStart);
            this.pnlDepthFog.Controls.Add(this.nudDepthFogStart);
            this.pnlDepthFog.Controls.Add(this.lblDepthFogEnd);
            this.pnlDepthFog.Controls.Add(this.nudDepthFogEnd);
            this.pnlDepthFog.Controls.Add(this.lblDepthFogIntensity);
            this.pnlDepthFog.Controls.Add(this.nudDepthFogIntensity);
            this.pnlDepthFog.Controls.Add(this.lblDepthFogColor);
            this.pnlDepthFog.Controls.Add(this.colorDepthFogColor);
            this.pnlDepthFog.Location = new System.Drawing.Point(3, 461);
            this.pnlDepthFog.Name = "pnlDepthFog";
            this.pnlDepthFog.Size = new System.Drawing.Size(240, 138);
            this.pnlDepthFog.TabIndex = 23;
            this.pnlDepthFog.Text = "Depth Fog";
            // 
            // lblHeightFogStart
            // 
            this.lblHeightFogStart.AutoSize = true;
            this.lblHeightFogStart.Location = new System.Drawing.Point(3, 26);
            this.lblHeightFogStart.Name = "lblHeightFogStart";
            this.lblHeightFogStart.Size = new System.Drawing.Size(110, 19);
            this.lblHeightFogStart.TabIndex = 24;
            this.lblHeightFogStart.Text = "Start:";
            // 
            // nudHeightFogStart
            // 
            this.nudHeightFogStart.DecimalPlaces = 3;
            this.nudHeightFogStart.Location = new System.Drawing.Point(122, 24);
            this.nudHeightFogStart.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudHeightFogStart.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudHeightFogStart.Name = "nudHeightFogStart";
            this.nudHeightFogStart.Size = new System.Drawing.Size(100, 22);
            this.nudHeightFogStart.TabIndex = 25;
            // 
            // lblHeightFogEnd
            // 
            this.lblHeightFogEnd.AutoSize = true;
            this.lblHeightFogEnd.Location = new System.Drawing.Point(3, 54);
            this.lblHeightFogEnd.Name = "lblHeightFogEnd";
            this.lblHeightFogEnd.Size = new System.Drawing.Size(110, 19);
            this.lblHeightFogEnd.TabIndex = 26;
            this.lblHeightFogEnd.Text = "End:";
            // 
            // nudHeightFogEnd
            // 
            this.nudHeightFogEnd.DecimalPlaces = 3;
            this.nudHeightFogEnd.Location = new System.Drawing.Point(122, 52);
            this.nudHeightFogEnd.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudHeightFogEnd.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudHeightFogEnd.Name = "nudHeightFogEnd";
            this.nudHeightFogEnd.Size = new System.Drawing.Size(100, 22);
            this.nudHeightFogEnd.TabIndex = 27;
            // 
            // lblHeightFogIntensity
            // 
            this.lblHeightFogIntensity.AutoSize = true;
            this.lblHeightFogIntensity.Location = new System.Drawing.Point(3, 82);
            this.lblHeightFogIntensity.Name = "lblHeightFogIntensity";
            this.lblHeightFogIntensity.Size = new System.Drawing.Size(110, 19);
            this.lblHeightFogIntensity.TabIndex = 28;
            this.lblHeightFogIntensity.Text = "Intensity:";
            // 
            // nudHeightFogIntensity
            // 
            this.nudHeightFogIntensity.DecimalPlaces = 3;
            this.nudHeightFogIntensity.Location = new System.Drawing.Point(122, 80);
            this.nudHeightFogIntensity.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudHeightFogIntensity.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudHeightFogIntensity.Name = "nudHeightFogIntensity";
            this.nudHeightFogIntensity.Size = new System.Drawing.Size(100, 22);
            this.nudHeightFogIntensity.TabIndex = 29;
            // 
            // lblHeightFogColor
            // 
            this.lblHeightFogColor.AutoSize = true;
            this.lblHeightFogColor.Location = new System.Drawing.Point(3, 110);
            this.lblHeightFogColor.Name = "lblHeightFogColor";
            this.lblHeightFogColor.Size = new System.Drawing.Size(110, 19);
            this.lblHeightFogColor.TabIndex = 30;
            this.lblHeightFogColor.Text = "Colour:";
            // 
            // colorHeightFogColor
            // 
            this.colorHeightFogColor.Location = new System.Drawing.Point(122, 108);
            this.colorHeightFogColor.Name = "colorHeightFogColor";
            this.colorHeightFogColor.Size = new System.Drawing.Size(61, 25);
            this.colorHeightFogColor.TabIndex = 31;
            this.colorHeightFogColor.UseSelectable = true;
            // 
            // pnlHeightFog
            // 
            this.pnlHeightFog.Controls.Add(this.lblHeightFogStart);
            this.pnlHeightFog.Controls.Add(this.nudHeightFogStart);
            this.pnlHeightFog.Controls.Add(this.lblHeightFogEnd);
            this.pnlHeightFog.Controls.Add(this.nudHeightFogEnd);
            this.pnlHeightFog.Controls.Add(this.lblHeightFogIntensity);
            this.pnlHeightFog.Controls.Add(this.nudHeightFogIntensity);
            this.pnlHeightFog.Controls.Add(this.lblHeightFogColor);
            this.pnlHeightFog.Controls.Add(this.colorHeightFogColor);
            this.pnlHeightFog.Location = new System.Drawing.Point(3, 607);
            this.pnlHeightFog.Name = "pnlHeightFog";
            this.pnlHeightFog.Size = new System.Drawing.Size(240, 138);
            this.pnlHeightFog.TabIndex = 32;
            this.pnlHeightFog.Text = "Height Fog";
            // 
            // lblDepthOfFieldCircle
            // 
            this.lblDepthOfFieldCircle.AutoSize = true;
            this.lblDepthOfFieldCircle.Location = new System.Drawing.Point(3, 26);
            this.lblDepthOfFieldCircle.Name = "lblDepthOfFieldCircle";
            this.lblDepthOfFieldCircle.Size = new System.Drawing.Size(110, 19);
            this.lblDepthOfFieldCircle.TabIndex = 33;
            this.lblDepthOfFieldCircle.Text = "Circle:";
            // 
            // nudDepthOfFieldCircle
            // 
            this.nudDepthOfFieldCircle.DecimalPlaces = 3;
            this.nudDepthOfFieldCircle.Location = new System.Drawing.Point(122, 24);
            this.nudDepthOfFieldCircle.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthOfFieldCircle.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthOfFieldCircle.Name = "nudDepthOfFieldCircle";
            this.nudDepthOfFieldCircle.Size = new System.Drawing.Size(100, 22);
            this.nudDepthOfFieldCircle.TabIndex = 34;
            // 
            // lblDepthOfFieldWidth
            // 
            this.lblDepthOfFieldWidth.AutoSize = true;
            this.lblDepthOfFieldWidth.Location = new System.Drawing.Point(3, 54);
            this.lblDepthOfFieldWidth.Name = "lblDepthOfFieldWidth";
            this.lblDepthOfFieldWidth.Size = new System.Drawing.Size(110, 19);
            this.lblDepthOfFieldWidth.TabIndex = 35;
            this.lblDepthOfFieldWidth.Text = "Width:";
            // 
            // nudDepthOfFieldWidth
            // 
            this.nudDepthOfFieldWidth.DecimalPlaces = 3;
            this.nudDepthOfFieldWidth.Location = new System.Drawing.Point(122, 52);
            this.nudDepthOfFieldWidth.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthOfFieldWidth.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthOfFieldWidth.Name = "nudDepthOfFieldWidth";
            this.nudDepthOfFieldWidth.Size = new System.Drawing.Size(100, 22);
            this.nudDepthOfFieldWidth.TabIndex = 36;
            // 
            // lblDepthOfFieldNear
            // 
            this.lblDepthOfFieldNear.AutoSize = true;
            this.lblDepthOfFieldNear.Location = new System.Drawing.Point(3, 82);
            this.lblDepthOfFieldNear.Name = "lblDepthOfFieldNear";
            this.lblDepthOfFieldNear.Size = new System.Drawing.Size(110, 19);
            this.lblDepthOfFieldNear.TabIndex = 37;
            this.lblDepthOfFieldNear.Text = "Near:";
            // 
            // nudDepthOfFieldNear
            // 
            this.nudDepthOfFieldNear.DecimalPlaces = 3;
            this.nudDepthOfFieldNear.Location = new System.Drawing.Point(122, 80);
            this.nudDepthOfFieldNear.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthOfFieldNear.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthOfFieldNear.Name = "nudDepthOfFieldNear";
            this.nudDepthOfFieldNear.Size = new System.Drawing.Size(100, 22);
            this.nudDepthOfFieldNear.TabIndex = 38;
            // 
            // lblDepthOfFieldMid
            // 
            this.lblDepthOfFieldMid.AutoSize = true;
            this.lblDepthOfFieldMid.Location = new System.Drawing.Point(3, 110);
            this.lblDepthOfFieldMid.Name = "lblDepthOfFieldMid";
            this.lblDepthOfFieldMid.Size = new System.Drawing.Size(110, 19);
            this.lblDepthOfFieldMid.TabIndex = 39;
            this.lblDepthOfFieldMid.Text = "Mid:";
            // 
            // nudDepthOfFieldMid
            // 
            this.nudDepthOfFieldMid.DecimalPlaces = 3;
            this.nudDepthOfFieldMid.Location = new System.Drawing.Point(122, 108);
            this.nudDepthOfFieldMid.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthOfFieldMid.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthOfFieldMid.Name = "nudDepthOfFieldMid";
            this.nudDepthOfFieldMid.Size = new System.Drawing.Size(100, 22);
            this.nudDepthOfFieldMid.TabIndex = 40;
            // 
            // lblDepthOfFieldFar
            // 
            this.lblDepthOfFieldFar.AutoSize = true;
            this.lblDepthOfFieldFar.Location = new System.Drawing.Point(3, 138);
            this.lblDepthOfFieldFar.Name = "lblDepthOfFieldFar";
            this.lblDepthOfFieldFar.Size = new System.Drawing.Size(110, 19);
            this.lblDepthOfFieldFar.TabIndex = 41;
            this.lblDepthOfFieldFar.Text = "Far:";
            // 
            // nudDepthOfFieldFar
            // 
            this.nudDepthOfFieldFar.DecimalPlaces = 3;
            this.nudDepthOfFieldFar.Location = new System.Drawing.Point(122, 136);
            this.nudDepthOfFieldFar.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.nudDepthOfFieldFar.Minimum = new decimal(new int[] {
            100000,
            0,
            0,
            -2147483648});
            this.nudDepthOfFieldFar.Name = "nudDepthOfFieldFar";
            this.nudDepthOfFieldFar.Size = new System.Drawing.Size(100, 22);
            this.nudDepthOfFieldFar.TabIndex = 42;
            // 
            // pnlDepthOfField
            // 
            this.pnlDepthOfField.Controls.Add(this.lblDepthOfFieldCircle);
            this.pnlDepthOfField.Controls.Add(this.nudDepthOfFieldCircle);
            this.pnlDepthOfField.Controls.Add(this.lblDepthOfFieldWidth);
            this.pnlDepthOfField.Controls.Add(this.nudDepthOfFieldWidth);
            this.pnlDepthOfField.Controls.Add(this.lblDepthOfFieldNear);
            this.pnlDepthOfField.Controls.Add(this.nudDepthOfFieldNear);
            this.pnlDepthOfField.Controls.Add(this.lblDepthOfFieldMid);
            this.pnlDepthOfField.Controls.Add(this.nudDepthOfFieldMid);
            this.pnlDepthOfField.Controls.Add(this.lblDepthOfFieldFar);
            this.pnlDepthOfField.Controls.Add(this.nudDepthOfFieldFar);
            this.pnlDepthOfField.Location = new System.Drawing.Point(3, 753);
            this.pnlDepthOfField.Name = "pnlDepthOfField";
            this.pnlDepthOfField.Size = new System.Drawing.Size(240, 164);
            this.pnlDepthOfField.TabIndex = 43;
            this.pnlDepthOfField.Text = "Depth of Field";
            // 
            // GameSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(270, 945);
            this.Controls.Add(this.pnlDepthFog);
            this.Controls.Add(this.pnlHeightFog);
            this.Controls.Add(this.pnlDepthOfField);
            this.Controls.Add(this.lblFieldOfView);
            this.Controls.Add(this.nudFieldOfView);
            this.Controls.Add(this.lblNearClip);
            this.Controls.Add(this.nudNearClip);
            this.Controls.Add(this.lblFarClip);
            this.Controls.Add(this.nudFarClip);
            this.Controls.Add(this.lblNavGridOffset);
            this.Controls.Add(this.nudNavGridOffset);
            this.Controls.Add(this.lblSkyboxRotation);
            this.Controls.Add(this.nudSkyboxRotation);
            this.Controls.Add(this.lblSkyboxRadius);
            this.Controls.Add(this.nudSkyboxRadius);
            this.Controls.Add(this.lblSkyboxOffset);
            this.Controls.Add(this.nudSkyboxOffset);
            this.DisplayHeader = false;
            this.HideOnClose = true;
            this.Movable = false;
            this.Name = "GameSettings";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowControls = false;
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Text = "Game Settings";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private MetroFramework.Controls.MetroLabel lblFieldOfView;
        private MetroFramework.Controls.MetroNumericUpDown nudFieldOfView;
        private MetroFramework.Controls.MetroLabel lblNearClip;
        private MetroFramework.Controls.MetroNumericUpDown nudNearClip;
        private MetroFramework.Controls.MetroLabel lblFarClip;
        private MetroFramework.Controls.MetroNumericUpDown nudFarClip;
        private MetroFramework.Controls.MetroLabel lblNavGridOffset;
        private MetroFramework.Controls.MetroNumericUpDown nudNavGridOffset;
        private MetroFramework.Controls.MetroLabel lblSkyboxRotation;
        private MetroFramework.Controls.MetroNumericUpDown nudSkyboxRotation;
        private MetroFramework.Controls.MetroLabel lblSkyboxRadius;
        private MetroFramework.Controls.MetroNumericUpDown nudSkyboxRadius;
        private MetroFramework.Controls.MetroLabel lblSkyboxOffset;
        private MetroFramework.Controls.MetroNumericUpDown nudSkyboxOffset;
        private MetroFramework.Controls.MetroLabel lblDepthFogStart;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthFogStart;
        private MetroFramework.Controls.MetroLabel lblDepthFogEnd;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthFogEnd;
        private MetroFramework.Controls.MetroLabel lblDepthFogIntensity;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthFogIntensity;
        private MetroFramework.Controls.MetroLabel lblDepthFogColor;
        private Unclassified.UI.ColorButton colorDepthFogColor;
        private MetroCheckboxPanel pnlDepthFog;
        private MetroFramework.Controls.MetroLabel lblHeightFogStart;
        private MetroFramework.Controls.MetroNumericUpDown nudHeightFogStart;
        private MetroFramework.Controls.MetroLabel lblHeightFogEnd;
        private MetroFramework.Controls.MetroNumericUpDown nudHeightFogEnd;
        private MetroFramework.Controls.MetroLabel lblHeightFogIntensity;
        private MetroFramework.Controls.MetroNumericUpDown nudHeightFogIntensity;
        private MetroFramework.Controls.MetroLabel lblHeightFogColor;
        private Unclassified.UI.ColorButton colorHeightFogColor;
        private MetroCheckboxPanel pnlHeightFog;
        private MetroFramework.Controls.MetroLabel lblDepthOfFieldCircle;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthOfFieldCircle;
        private MetroFramework.Controls.MetroLabel lblDepthOfFieldWidth;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthOfFieldWidth;
        private MetroFramework.Controls.MetroLabel lblDepthOfFieldNear;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthOfFieldNear;
        private MetroFramework.Controls.MetroLabel lblDepthOfFieldMid;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthOfFieldMid;
        private MetroFramework.Controls.MetroLabel lblDepthOfFieldFar;
        private MetroFramework.Controls.MetroNumericUpDown nudDepthOfFieldFar;
        private MetroCheckboxPanel pnlDepthOfField;
    }
}
