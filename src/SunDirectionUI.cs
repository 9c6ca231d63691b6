/*
 * A WinForms control for picking a sun direction by dragging on a picture box. Mouse down and up
 * toggle a drag flag. While dragging, each move stores the pointer, repaints, and maps the pixel
 * position linearly to X and Z in -1..1, then passes them with the stored Y to the callback given
 * to the constructor. The setters map the other way, placing the marker from outside values.
 */
using CreatorSuite.Core.Shared;
using CreatorSuite.Core.Shared.Math;
using MetroFramework.Controls;
using System.Drawing;
using System.Windows.Forms;

namespace CreatorSuiteAPI
{
    public partial class SunDirectionUI : MetroUserControl
    {
        public float SunDirectionX
        {
            //-1 - 1
            set
            {
                // X is inverted: 1 maps to pixel 0 and -1 to the full width, so with width 244 a
                // value of 0 gives 122.
                _currentMousePos.X = (int)Scale(value, 1, -1, 0, picSunDirection.Size.Width);
            }
        }
        /// <summary>
        /// Sent unchanged as the Y component of every callback vector, since dragging never alters
        /// it.
        /// </summary>
        public float SunDirectionY;
        public float SunDirectionZ
        {
            //-1 - 1
            set
            {
                // Z is not inverted: -1 maps to the top edge and 1 to the bottom.
                _currentMousePos.Y = (int)Scale(value, -1, 1, 0, picSunDirection.Size.Height);
            }
        }

        private GameSettings.SunPositionUpdated SunPositionUpdatedCallback;
        public SunDirectionUI(GameSettings.SunPositionUpdated Callback)
        {
            SunPositionUpdatedCallback = Callback;
            InitializeComponent();
            picSunDirection.MouseMove += PicSunDirection_MouseMove;
            picSunDirection.MouseDown += PicSunDirection_MouseDown;
            picSunDirection.MouseUp += PicSunDirection_MouseUp;
            picSunDirection.Paint += PicSunDirection_Paint;
        }

        private bool _mouseDown = false;
        private Point _currentMousePos = new Point();

        private void PicSunDirection_MouseDown(object sender, MouseEventArgs e)
        {
            _mouseDown = true;
        }

        private void PicSunDirection_MouseUp(object sender, MouseEventArgs e)
        {
            _mouseDown = false;
        }

        private void PicSunDirection_MouseMove(object sender, MouseEventArgs e)
        {
            if (_mouseDown == true)
            {
                _currentMousePos = e.Location;
                picSunDirection.Invalidate();
                // Uses the inverse of the setter mappings. Pointer locations outside the box give
                // values past ±1, which are clamped.
                float x = (float)Scale(e.Location.X, 0, picSunDirection.Size.Width, 1, -1);
                if(x > 1)
                {
                    x = 1;
                }
                if(x < -1)
                {
                    x = -1;
                }
                float z = (float)Scale(e.Location.Y, 0, picSunDirection.Size.Height, -1, 1);
                if(z > 1)
                {
                    z = 1;
                }
                if(z < -1)
                {
                    z = -1;
                }
                SunPositionUpdatedCallback(new Vector3(x, SunDirectionY, z));
            }
        }

        /// <summary>
        /// Linear remap, for example Scale(61, 0, 244, 1, -1) = 1 + 61 × (-2) / 244 = 0.5. Equal
        /// range ends divide by zero.
        /// </summary>
        public static double Scale(double elementToScale, double rangeMin, double rangeMax, double scaledRangeMin, double scaledRangeMax)
        {
            return scaledRangeMin + ((elementToScale - rangeMin) * (scaledRangeMax - scaledRangeMin)) / (rangeMax - rangeMin);
        }

        private void PicSunDirection_Paint(object sender, PaintEventArgs e)
        {
            using (Pen p = new Pen(Color.Yellow, 8))
            {
                // The yellow square marks the chosen point, and the white one marks the centre,
                // which is (0, 0).
                Rectangle r = Rectangle.FromLTRB(_currentMousePos.X - 1, _currentMousePos.Y - 1, _currentMousePos.X + 1, _currentMousePos.Y + 1);
                e.Graphics.DrawRectangle(p, r);
            }
            using (Pen p = new Pen(Color.White, 2.5f))
            {
                Rectangle r = Rectangle.FromLTRB(picSunDirection.Size.Width / 2 - 1, picSunDirection.Size.Height / 2 - 1, picSunDirection.Size.Width / 2 + 1, picSunDirection.Size.Height / 2 + 1);
                e.Graphics.DrawRectangle(p, r);
            }
        }
    }
}
