/*
 * Reads and writes the game's recording settings at /replay/recording through REST. Reads are
 * deserialized into nullable properties, so fields missing from the reply stay null. Writes post a
 * JSON object built from name and value pairs.
 */
using System.Collections.Generic;

namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// The game's video recording settings (/replay/recording).
    /// </summary>
    public static class Recording
    {
        public class RecordingData
        {
            public string Codec { get; set; }
            public float? StartTime { get; set; }
            public float? EndTime { get; set; }
            public float? CurrentTime { get; set; }
            public float? FramesPerSecond { get; set; }
            public bool? Lossless { get; set; }
            public bool? Recording { get; set; }
        }

        public static RecordingData GetRecordingSettings()
        {
            if (!REST.Connected)
                return null;
            return REST.Get("recording")?.ToObject<RecordingData>();
        }

        /// <summary>
        /// Sends the given fields, as name, value, name, value, ...
        /// </summary>
        public static void SetRecordingSettings(params object[] namesAndValues)
        {
            var fields = new Dictionary<string, object>();
            // A trailing name with no value is skipped. For example, ("fps", 60, "lossless") posts
            // only fps, and a repeated name keeps its last value.
            for (int i = 0; i + 1 < namesAndValues.Length; i += 2)
                fields[(string)namesAndValues[i]] = namesAndValues[i + 1];
            REST.Post("recording", fields);
        }
    }
}
