using System;
using Newtonsoft.Json;

namespace MetroFramework.Controls
{
    /// <summary>
    /// One key on a timeline track. Data holds the track's value type (float, bool, Vector3 or
    /// SerializedColor); Blend is the easing name from Sequence.Blend.
    /// </summary>
    [Serializable]
    public class Keyframe
    {
        [JsonProperty("time")]
        public float Time { get; set; }

        [JsonProperty("value")]
        public object Data { get; set; }

        [JsonProperty("blend")]
        public string Blend { get; set; }

        [JsonIgnore]
        public string CustomBlend
        {
            get { return Blend; }
            set { Blend = value; }
        }

        [JsonIgnore]
        public bool Selected { get; set; }

        public Keyframe(float time, string blend, object data)
        {
            Time = time;
            Blend = blend;
            Data = data;
        }
    }
}
