/*
 * Groups the track list with the timeline settings into one value.
 */
#nullable enable
using System.Collections.Generic;


namespace CreatorSuiteAPI
{
    public struct ToolSettings
    {
        public List<TrackInfo> tracks;
        public TimelineSettings timelineSettings;
    }
}
