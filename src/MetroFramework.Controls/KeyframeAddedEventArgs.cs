using System;

namespace MetroFramework.Controls
{
    public class KeyframeAddedEventArgs : EventArgs
    {
        /// <summary>Index of the track in TimelineView.Tracks.</summary>
        public int TrackId { get; }
        public float KeyframeTime { get; }

        public KeyframeAddedEventArgs(int trackId, float keyframeTime)
        {
            TrackId = trackId;
            KeyframeTime = keyframeTime;
        }
    }
}
