/*
 * Unit checks that call the program's types directly, with no UI or game in the loop. They cover a
 * capped undo stack, the time range of the shared Sequence.Instance, loading a saved sequence into
 * existing track lists, the JSON shapes of keyframes and colours, saving settings, and the order
 * of keys on a track. The range test swaps the static Sequence.Instance for its own and puts the
 * old one back in a finally block, so the shared instance is the same after it runs.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using CreatorSuite.Core.Shared;
using CreatorSuite.Core.Shared.JSON.Handler;
using CreatorSuite.Core.Shared.Math;
using CreatorSuiteAPI.ReplayAPI;
using CreatorSuiteAPI.Utility;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// The rules the program rests on: undo history, sequence files and ranges, the API's JSON shapes.
    /// </summary>
    public class RulesTests
    {
        [Fact]
        public void UndoHistoryKeepsTheNewestStates()
        {
            // Capacity 3 and five pushes: the test expects 3, 4 and 5 to remain, popped newest
            // first, with 1 and 2 dropped.
            var stack = new LimitedSizeStack<int>(3);
            for (int i = 1; i <= 5; i++)
                stack.Push(i);
            Assert.Equal(3, stack.Count);
            Assert.Equal(5, stack.Pop());
            Assert.Equal(4, stack.Pop());
            Assert.Equal(3, stack.Pop());
            Assert.Equal(0, stack.Count);
        }

        [Fact]
        public void SequenceRangeSpansShownTracksAndKeepsValuesWithoutKeys()
        {
            var saved = Sequence.Instance;
            try
            {
                Sequence.Instance = new Sequence { fieldOfView = new List<Keyframe>(), cameraPosition = new List<Keyframe>() };
                float start = 3, end = 7;
                // Both lists are empty, so the test expects start and end to come back unchanged
                // at 3 and 7; the passed-in values serve as the default range.
                Sequence.GetStartEndTime(ref start, ref end);
                Assert.Equal(3, start);
                Assert.Equal(7, end);

                Sequence.Instance.fieldOfView.Add(new Keyframe(12, "linear", 50f));
                Sequence.Instance.cameraPosition.Add(new Keyframe(4, "linear", new Vector3()));
                // With keys at 12 and 4, the range becomes 4..12 even though start was 3 before
                // the call, so the keys replace the passed-in range rather than widen it.
                Sequence.GetStartEndTime(ref start, ref end);
                Assert.Equal(4, start);
                Assert.Equal(12, end);
            }
            finally
            {
                Sequence.Instance = saved;
            }
        }

        [Fact]
        public void SavedSequenceLoadsIntoTheSharedListsWithEachTracksType()
        {
            var file = Path.GetTempFileName();
            var written = new Sequence
            {
                fieldOfView = new List<Keyframe> { new Keyframe(2, "snap", 60f), new Keyframe(1, "linear", 40f) },
                depthFogEnabled = new List<Keyframe> { new Keyframe(1, "linear", true) },
                sunDirection = new List<Keyframe> { new Keyframe(1, "linear", new Vector3(0.5, 1, -0.5)) },
                heightFogColor = new List<Keyframe> { new Keyframe(1, "linear", new SerializedColor(Color.FromArgb(255, 255, 0, 0))) }
            };
            // Replacing "null" with "[]" writes every unset track as an empty array rather than
            // null.
            File.WriteAllText(file, JsonHandler.Serialize(written).Replace("null", "[]"));

            // A stale key at 9 lets the test check that loading replaces the list's contents
            // rather than appending to them.
            var shared = new List<Keyframe> { new Keyframe(9, "linear", 1f) };
            var sequence = new Sequence
            {
                fieldOfView = shared,
                depthFogEnabled = new List<Keyframe>(),
                sunDirection = new List<Keyframe>(),
                heightFogColor = new List<Keyframe>(),
                nearClip = new List<Keyframe> { new Keyframe(5, "linear", 1f) }
            };
            sequence.LoadKeyframes(file);

            Assert.Same(shared, sequence.fieldOfView);
            // The file holds the keys in the order 2 then 1, so loading must sort them by time.
            Assert.Equal(new[] { 1f, 2f }, shared.ConvertAll(k => k.Time));
            Assert.Equal(40f, shared[0].Data);
            Assert.Equal("snap", shared[1].Blend);
            // Each track's value must come back with its own type: bool here, and Vector3 and
            // SerializedColor below.
            Assert.Equal(true, sequence.depthFogEnabled[0].Data);
            Assert.Equal(new Vector3(0.5, 1, -0.5), sequence.sunDirection[0].Data);
            Assert.Equal(Color.FromArgb(255, 255, 0, 0).ToArgb(), ((SerializedColor)sequence.heightFogColor[0].Data).color.ToArgb());
            // nearClip had a key at 5 and the file holds [], so loading empties the existing list.
            Assert.Empty(sequence.nearClip);
            // The file holds [] for farClip, yet the null list stays null, so loading fills only
            // lists that already exist.
            Assert.Null(sequence.farClip);

            // Clearing empties the lists in place rather than replacing them, so references held
            // elsewhere stay valid.
            sequence.ClearSequence();
            Assert.Same(shared, sequence.fieldOfView);
            Assert.Empty(shared);
        }

        [Fact]
        public void ValuesTakeTheReplayApiJsonShapes()
        {
            var key = JObject.Parse(JsonHandler.Serialize(new Keyframe(1.5f, "linear", new Vector3(1, 2, 3)) { Selected = true }));
            // Selected is set, but only time, value and blend appear, in that order.
            Assert.Equal(new[] { "time", "value", "blend" }, new List<string>(((IDictionary<string, JToken>)key).Keys));
            Assert.Equal(2.0, (double)key["value"]["y"]);

            // The components are scaled to 0..1: red 255 gives 1.0, blue 102 gives 0.4 and alpha
            // 51 gives 0.2, and reading the JSON back yields the same Color.
            var color = JObject.Parse(JsonHandler.Serialize(new SerializedColor(Color.FromArgb(51, 255, 0, 102))));
            Assert.Equal(1.0, (double)color["r"], 3);
            Assert.Equal(0.4, (double)color["b"], 3);
            Assert.Equal(0.2, (double)color["a"], 3);
            Assert.Equal(Color.FromArgb(51, 255, 0, 102), color.ToObject<SerializedColor>().color);
        }

        [Fact]
        public void SettingsFileKeepsOnlyDataMembersOfTimelineSettings()
        {
            var file = Path.GetTempFileName();
            JsonHandler.SaveJson(file, new ToolSettings
            {
                tracks = new List<TrackInfo> { new TrackInfo { TrackName = "Far Clip", TrackEnabled = true } },
                timelineSettings = new TimelineSettings { DefaultBlend = "snap", RewindTime = 2, TimelineFPSCap = 60 }
            });
            var json = JObject.Parse(File.ReadAllText(file));
            // The TimelineSettings member Tracks must not appear in the file, while the set values
            // must survive a round trip.
            Assert.Null(json["timelineSettings"]["Tracks"]);
            var read = JsonHandler.DeserializeFile<ToolSettings>(file);
            Assert.Equal("Far Clip", read.tracks[0].TrackName);
            Assert.Equal(60, read.timelineSettings.TimelineFPSCap);
            Assert.Equal("snap", read.timelineSettings.DefaultBlend);
        }

        [Fact]
        public void TrackKeysStayInTimeOrderAndTakeTheLiveValue()
        {
            var value = 1f;
            // The getter is read when each key is added, so every key captures the value current
            // at that moment.
            var track = new TimelineTrack("Near Clip", true, () => value);
            track.AddKeyframe(5, "linear");
            value = 2f;
            track.AddKeyframe(1, "snap");
            value = 3f;
            track.AddKeyframe(3, "linear");
            // Keys added at times 5, 1 and 3 end up sorted as 1, 3, 5, and each keeps the value
            // read when it was added: 2, 3, 1.
            Assert.Equal(new[] { 1f, 3f, 5f }, track.Keyframes.ConvertAll(k => k.Time));
            Assert.Equal(new object[] { 2f, 3f, 1f }, track.Keyframes.ConvertAll(k => k.Data).ToArray());
        }
    }
}
