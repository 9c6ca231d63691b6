// Stand-in for the ColorButton control (Unclassified.UI), written for this project.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Unclassified.UI
{
    /// <summary>
    /// A button showing SelectedColor as a swatch. A click opens a ColorDialog and takes the picked
    /// colour. SelectedColorChanged is raised only when the colour (its ARGB value) changes.
    /// </summary>
    public class ColorButton : Button
    {
        private Color _selectedColor = Color.Black;

        public event EventHandler SelectedColorChanged;

        public Color SelectedColor
        {
            get => _selectedColor;
            set
            {
                if (value.ToArgb() == _selectedColor.ToArgb()) return;
                _selectedColor = value;
                Invalidate();
                SelectedColorChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Stored only.</summary>
        public bool UseSelectable { get; set; }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = _selectedColor, FullOpen = true })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK) SelectedColor = dialog.Color;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var swatch = Rectangle.Inflate(ClientRectangle, -5, -5);
            using (var brush = new SolidBrush(Color.FromArgb(255, _selectedColor))) e.Graphics.FillRectangle(brush, swatch);
            e.Graphics.DrawRectangle(Pens.Gray, swatch);
        }
    }
}
