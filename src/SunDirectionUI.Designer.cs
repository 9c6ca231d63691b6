namespace CreatorSuiteAPI
{
    partial class SunDirectionUI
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
            this.picSunDirection = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.picSunDirection)).BeginInit();
            this.SuspendLayout();
            // 
            // picSunDirection
            // 
            this.picSunDirection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picSunDirection.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picSunDirection.Location = new System.Drawing.Point(3, 3);
            this.picSunDirection.Name = "picSunDirection";
            this.picSunDirection.Size = new System.Drawing.Size(244, 243);
            this.picSunDirection.TabIndex = 2;
            this.picSunDirection.TabStop = false;
            // 
            // SunDirectionUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.picSunDirection);
            this.Name = "SunDirectionUI";
            this.Size = new System.Drawing.Size(250, 250);
            ((System.ComponentModel.ISupportInitialize)(this.picSunDirection)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox picSunDirection;
    }
}
