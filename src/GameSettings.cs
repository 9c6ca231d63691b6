using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CreatorSuite.Core.Shared.Math;
using CreatorSuiteAPI.ReplayAPI;

namespace CreatorSuiteAPI
{
    /// <summary>
    /// The game's render values, each bound both ways to RenderData, and the sun direction pad.
    /// </summary>
    public partial class GameSettings : DockableMetroForm
    {
        public delegate void SunPositionUpdated(Vector3 sunDirection);

        private readonly RenderData _renderData = RenderData.Instance;
        private readonly SunDirectionUI _sunDirectionUI;

        public GameSettings()
        {
            InitializeComponent();
            _sunDirectionUI = new SunDirectionUI(SunDirectionUpdated) { Location = new Point(3, 3) };
            Controls.Add(_sunDirectionUI);

            StyleManager = CSStyleManager.StyleManager;
            foreach (Control c in Controls)
            {
                StyleManager.AddControl(c);
            }

            Bind(nudFieldOfView, "FieldOfView");
            Bind(nudNearClip, "NearClip");
            Bind(nudFarClip, "FarClip");
            Bind(nudNavGridOffset, "NavGridOffset");
            Bind(nudSkyboxRotation, "SkyboxRotation");
            Bind(nudSkyboxRadius, "SkyboxRadius");
            Bind(nudSkyboxOffset, "SkyboxOffset");
            pnlDepthFog.DataBindings.Add("Checked", _renderData, "DepthFogEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            Bind(nudDepthFogStart, "DepthFogStart");
            Bind(nudDepthFogEnd, "DepthFogEnd");
            Bind(nudDepthFogIntensity, "DepthFogIntensity");
            colorDepthFogColor.DataBindings.Add("SelectedColor", _renderData, "DepthFogColor", true, DataSourceUpdateMode.OnPropertyChanged);
            pnlHeightFog.DataBindings.Add("Checked", _renderData, "HeightFogEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            Bind(nudHeightFogStart, "HeightFogStart");
            Bind(nudHeightFogEnd, "HeightFogEnd");
            Bind(nudHeightFogIntensity, "HeightFogIntensity");
            colorHeightFogColor.DataBindings.Add("SelectedColor", _renderData, "HeightFogColor", true, DataSourceUpdateMode.OnPropertyChanged);
            pnlDepthOfField.DataBindings.Add("Checked", _renderData, "DepthOfFieldEnabled", true, DataSourceUpdateMode.OnPropertyChanged);
            Bind(nudDepthOfFieldCircle, "DepthOfFieldCircle");
            Bind(nudDepthOfFieldWidth, "DepthOfFieldWidth");
            Bind(nudDepthOfFieldNear, "DepthOfFieldNear");
            Bind(nudDepthOfFieldMid, "DepthOfFieldMid");
            Bind(nudDepthOfFieldFar, "DepthOfFieldFar");

            _renderData.PropertyChanged += RenderData_PropertyChanged;
        }

        private void Bind(NumericUpDown control, string property)
        {
            control.DataBindings.Add("Value", _renderData, property, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        private void SunDirectionUpdated(Vector3 sunDirection)
        {
            _renderData.SunDirection = sunDirection;
        }

        /// <summary>
        /// The pad's marker follows the game's sun direction.
        /// </summary>
        private void RenderData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(RenderData.SunDirection))
                return;
            var sunDirection = _renderData.SunDirection;
            _sunDirectionUI.SunDirectionX = (float)sunDirection.X;
            _sunDirectionUI.SunDirectionY = (float)sunDirection.Y;
            _sunDirectionUI.SunDirectionZ = (float)sunDirection.Z;
            _sunDirectionUI.Invalidate(true);
        }
    }
}
