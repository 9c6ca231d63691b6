using System.Collections.Generic;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A named row of the timeline. The callback reads the live value that a new key takes.
    /// </summary>
    public class TimelineTrack
    {
        public delegate object GetKeyframeData();

        private readonly GetKeyframeData _getKeyframeData;

        public string TrackName { get; }
        public List<Keyframe> Keyframes { get; } = new List<Keyframe>();
        public bool IsShown { get; set; }
        public bool IsDisabled { get; set; }

        public TimelineTrack(string trackName, bool isShown, GetKeyframeData getKeyframeData)
        {
            TrackName = trackName;
            IsShown = isShown;
            _getKeyframeData = getKeyframeData;
        }

        /// <summary>
        /// Keys are kept in time order, which GetLowestTime and the sequence rely on.
        /// </summary>
        public Keyframe AddKeyframe(float time, string blend)
        {
            var key = new Keyframe(time, blend, _getKeyframeData());
            var index = Keyframes.FindIndex(k => k.Time > time);
            Keyframes.Insert(index == -1 ? Keyframes.Count : index, key);
            return key;
        }

        public void SortKeyframes()
        {
            Keyframes.Sort((a, b) => a.Time.CompareTo(b.Time));
        }
    }
}
