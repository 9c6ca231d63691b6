using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CreatorSuite.Core.Shared.Extensions;
using CreatorSuiteAPI.ReplayAPI;
using MetroFramework.Controls;

namespace CreatorSuiteAPI
{
    /// <summary>
    /// The game's particles (/replay/particles), one check box each; checking or unchecking one
    /// switches that particle in the game.
    /// </summary>
    public partial class ParticleList : DockableMetroForm
    {
        public ParticleList()
        {
            InitializeComponent();
            StyleManager = CSStyleManager.StyleManager;
            foreach (Control c in Controls)
            {
                StyleManager.AddControl(c);
            }
        }

        /// <summary>
        /// Reads the game's particles and lists them; may be called from any thread.
        /// </summary>
        public void UpdateParticleList()
        {
            var particles = REST.Get("particles");
            if (particles == null)
                return;
            this.InvokeIfRequired(() =>
            {
                pnlParticles.Controls.Clear();
                var y = 0;
                foreach (var particle in particles.Properties())
                {
                    var checkBox = new MetroCheckBox
                    {
                        AutoSize = true,
                        Checked = (bool)particle.Value,
                        Location = new Point(0, y),
                        Text = particle.Name,
                        UseSelectable = true
                    };
                    checkBox.CheckedChanged += (sender, e) =>
                        REST.Post("particles", new Dictionary<string, bool> { { checkBox.Text, checkBox.Checked } });
                    pnlParticles.Controls.Add(checkBox);
                    StyleManager.AddControl(checkBox);
                    y += 21;
                }
            });
        }
    }
}
