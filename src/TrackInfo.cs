/*
 * Pairs a track name with whether that track is enabled.
 */
#nullable enable


namespace CreatorSuiteAPI
{
    public struct TrackInfo
    {
        public string TrackName;
        public bool TrackEnabled;
    }
}
