// Stand-in for the MetroFramework library, written for this project: colours and fonts.
using System.Collections.Generic;
using System.Drawing;

namespace MetroFramework.Drawing
{
    /// <summary>The colours of the two themes and of the accent styles.</summary>
    public static class MetroPaint
    {
        private static bool Dark(MetroThemeStyle theme) => theme == MetroThemeStyle.Dark;

        /// <summary>The accent colour of a style; Default is Blue.</summary>
        public static Color GetStyleColor(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Black: return Color.FromArgb(0, 0, 0);
                case MetroColorStyle.White: return Color.FromArgb(255, 255, 255);
                case MetroColorStyle.Silver: return Color.FromArgb(85, 85, 85);
                case MetroColorStyle.Green: return Color.FromArgb(0, 177, 89);
                case MetroColorStyle.Lime: return Color.FromArgb(142, 188, 0);
                case MetroColorStyle.Teal: return Color.FromArgb(0, 170, 173);
                case MetroColorStyle.Orange: return Color.FromArgb(243, 119, 53);
                case MetroColorStyle.Brown: return Color.FromArgb(165, 81, 0);
                case MetroColorStyle.Pink: return Color.FromArgb(231, 113, 189);
                case MetroColorStyle.Magenta: return Color.FromArgb(255, 0, 148);
                case MetroColorStyle.Purple: return Color.FromArgb(124, 65, 153);
                case MetroColorStyle.Red: return Color.FromArgb(209, 17, 65);
                case MetroColorStyle.Yellow: return Color.FromArgb(255, 196, 37);
                default: return Color.FromArgb(0, 174, 219); // Blue and Default
            }
        }

        /// <summary>Lines around buttons, fields and the toggle.</summary>
        public static Color BorderColor(MetroThemeStyle theme) => Dark(theme) ? Color.FromArgb(85, 85, 85) : Color.FromArgb(190, 190, 190);

        public static class BackColor
        {
            /// <summary>Forms, panels, labels, check boxes.</summary>
            public static Color Form(MetroThemeStyle theme) => Dark(theme) ? Color.FromArgb(17, 17, 17) : Color.White;
            /// <summary>Buttons and input fields, a step off the form colour.</summary>
            public static Color Field(MetroThemeStyle theme) => Dark(theme) ? Color.FromArgb(34, 34, 34) : Color.FromArgb(238, 238, 238);
        }

        public static class ForeColor
        {
            /// <summary>Form titles and menu items.</summary>
            public static Color Title(MetroThemeStyle theme) => Dark(theme) ? Color.White : Color.FromArgb(17, 17, 17);
            /// <summary>Ordinary text.</summary>
            public static Color Text(MetroThemeStyle theme) => Dark(theme) ? Color.FromArgb(210, 210, 210) : Color.FromArgb(17, 17, 17);
        }
    }
}

namespace MetroFramework
{
    /// <summary>Fonts in pixel sizes; "Segoe UI" falls back to the system's sans serif where it is missing.</summary>
    public static class MetroFonts
    {
        private static readonly Dictionary<(float, int), Font> Cache = new Dictionary<(float, int), Font>();

        /// <summary>weight: 0 light, 1 regular, 2 bold (the order of every *Weight enum).</summary>
        internal static Font Get(float pixels, int weight)
        {
            lock (Cache)
            {
                if (!Cache.TryGetValue((pixels, weight), out var font))
                {
                    font = new Font(weight == 0 ? "Segoe UI Light" : "Segoe UI", pixels,
                        weight == 2 ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
                    Cache[(pixels, weight)] = font;
                }
                return font;
            }
        }

        public static Font ComboBox(MetroComboBoxSize size, MetroComboBoxWeight weight) =>
            Get(size == MetroComboBoxSize.Small ? 12 : size == MetroComboBoxSize.Medium ? 14 : 18, (int)weight);

        internal static Font Label(MetroLabelSize size, MetroLabelWeight weight) =>
            Get(size == MetroLabelSize.ExtraSmall ? 10 : size == MetroLabelSize.Small ? 12 : size == MetroLabelSize.Medium ? 14 : 18, (int)weight);

        internal static Font Title => Get(24, 0);
    }
}
