namespace CreatorSuiteAPI
{
    partial class ParticleList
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
            this.pnlParticles = new MetroFramework.Controls.MetroPanel();
            this.SuspendLayout();
            // 
            // pnlParticles
            // 
            this.pnlParticles.AutoScroll = true;
            this.pnlParticles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlParticles.Location = new System.Drawing.Point(20, 30);
            this.pnlParticles.Name = "pnlParticles";
            this.pnlParticles.Size = new System.Drawing.Size(200, 515);
            this.pnlParticles.TabIndex = 0;
            // 
            // ParticleList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(240, 565);
            this.Controls.Add(this.pnlParticles);
            this.DisplayHeader = false;
            this.HideOnClose = true;
            this.Movable = false;
            this.Name = "ParticleList";
            this.Padding = new System.Windows.Forms.Padding(20, 30, 20, 20);
            this.Resizable = false;
            this.ShadowType = MetroFramework.Forms.MetroFormShadowType.None;
            this.ShowControls = false;
            this.ShowHint = WeifenLuo.WinFormsUI.Docking.DockState.DockLeft;
            this.Text = "Particle List";
            this.ResumeLayout(false);
        }

        #endregion

        private MetroFramework.Controls.MetroPanel pnlParticles;
    }
}
