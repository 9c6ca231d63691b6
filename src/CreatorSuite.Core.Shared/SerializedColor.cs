/*
 * Keeps a System.Drawing colour and shows its four byte channels to JSON as floats from 0 to 1.
 * The color field is the only state, so each setter rebuilds it with one channel swapped and the
 * other three kept.
 */
using System;
using System.Drawing;
using Newtonsoft.Json;

namespace CreatorSuite.Core.Shared
{
    /// <summary>
    /// A colour as the Replay API writes it: {r, g, b, a}, each from 0 to 1.
    /// </summary>
    [Serializable]
    public struct SerializedColor
    {
        [JsonIgnore]
        public Color color;

        public SerializedColor(Color color)
        {
            this.color = color;
        }

        [JsonProperty("r")]
        public float R { get { return color.R / 255f; } set { color = Color.FromArgb(color.A, ToByte(value), color.G, color.B); } }
        [JsonProperty("g")]
        public float G { get { return color.G / 255f; } set { color = Color.FromArgb(color.A, color.R, ToByte(value), color.B); } }
        [JsonProperty("b")]
        public float B { get { return color.B / 255f; } set { color = Color.FromArgb(color.A, color.R, color.G, ToByte(value)); } }
        [JsonProperty("a")]
        public float A { get { return color.A / 255f; } set { color = Color.FromArgb(ToByte(value), color.R, color.G, color.B); } }

        /// <summary>
        /// Clamps to 0..1, then scales and rounds: 0.5 gives 127.5, which Math.Round takes to the
        /// even 128, read back as about 0.502; 1.7 gives 255.
        /// </summary>
        private static int ToByte(float value)
        {
            return (int)System.Math.Round(System.Math.Max(0f, System.Math.Min(1f, value)) * 255f);
        }
    }
}
