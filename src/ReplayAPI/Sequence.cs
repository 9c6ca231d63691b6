using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using CreatorSuite.Core.Shared;
using CreatorSuite.Core.Shared.Math;
using MetroFramework.Controls;
using Newtonsoft.Json.Linq;

namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// The keyframe sequence that the game plays (/replay/sequence): one list per track, named as
    /// the API names them. Instance's lists are the timeline tracks' own lists; a null list is a
    /// hidden or disabled track and is not sent.
    /// </summary>
    [Serializable]
    public class Sequence
    {
        public static Sequence Instance = new Sequence();

        /// <summary>
        /// True while the game records; the keyframes sent for the recording stay until it ends.
        /// </summary>
        public static bool Recording;

        public enum Blend
        {
            linear, snap, smoothStep, smootherStep,
            quadraticEaseIn, quadraticEaseOut, quadraticEaseInOut,
            cubicEaseIn, cubicEaseOut, cubicEaseInOut,
            quarticEaseIn, quarticEaseOut, quarticEaseInOut,
            quinticEaseIn, quinticEaseOut, quinticEaseInOut,
            sineEaseIn, sineEaseOut, sineEaseInOut,
            circularEaseIn, circularEaseOut, circularEaseInOut,
            exponentialEaseIn, exponentialEaseOut, exponentialEaseInOut,
            elasticEaseIn, elasticEaseOut, elasticEaseInOut,
            backEaseIn, backEaseOut, backEaseInOut,
            bounceEaseIn, bounceEaseOut, bounceEaseInOut
        }

        public List<Keyframe> playbackSpeed;
        public List<Keyframe> cameraPosition;
        public List<Keyframe> cameraRotation;
        public List<Keyframe> fieldOfView;
        public List<Keyframe> nearClip;
        public List<Keyframe> farClip;
        public List<Keyframe> navGridOffset;
        public List<Keyframe> skyboxRotation;
        public List<Keyframe> skyboxRadius;
        public List<Keyframe> skyboxOffset;
        public List<Keyframe> sunDirection;
        public List<Keyframe> depthFogEnabled;
        public List<Keyframe> depthFogStart;
        public List<Keyframe> depthFogEnd;
        public List<Keyframe> depthFogIntensity;
        public List<Keyframe> depthFogColor;
        public List<Keyframe> heightFogEnabled;
        public List<Keyframe> heightFogStart;
        public List<Keyframe> heightFogEnd;
        public List<Keyframe> heightFogIntensity;
        public List<Keyframe> heightFogColor;
        public List<Keyframe> depthOfFieldEnabled;
        public List<Keyframe> depthOfFieldCircle;
        public List<Keyframe> depthOfFieldWidth;
        public List<Keyframe> depthOfFieldNear;
        public List<Keyframe> depthOfFieldMid;
        public List<Keyframe> depthOfFieldFar;

        private static readonly FieldInfo[] Tracks = typeof(Sequence).GetFields(BindingFlags.Public | BindingFlags.Instance);

        private IEnumerable<KeyValuePair<string, List<Keyframe>>> ShownTracks()
        {
            return Tracks.Select(f => new KeyValuePair<string, List<Keyframe>>(f.Name, (List<Keyframe>)f.GetValue(this)))
                .Where(t => t.Value != null);
        }

        public static void SendKeyframes()
        {
            REST.Post("sequence", Instance.ShownTracks().ToDictionary(t => t.Key, t => t.Value));
        }

        /// <summary>
        /// True sends the keyframes; false sends an empty sequence, so the game stops following
        /// them. Nothing is sent while recording.
        /// </summary>
        public static void UpdateKeyframes(bool update)
        {
            if (Recording)
                return;
            if (update)
                SendKeyframes();
            else
                REST.Post("sequence", new Dictionary<string, object>());
        }

        /// <summary>
        /// The earliest and latest key time over the tracks; both stay as they are when there is
        /// no key.
        /// </summary>
        public static void GetStartEndTime(ref float start, ref float end)
        {
            var times = Instance.ShownTracks().SelectMany(t => t.Value).Select(k => k.Time).ToList();
            if (times.Count == 0)
                return;
            start = times.Min();
            end = times.Max();
        }

        /// <summary>
        /// Reads a saved sequence into the lists in place, each value as its track's type.
        /// </summary>
        public void LoadKeyframes(string path)
        {
            var json = JObject.Parse(File.ReadAllText(path));
            foreach (var track in ShownTracks())
            {
                track.Value.Clear();
                if (!(json[track.Key] is JArray keys))
                    continue;
                var type = ValueType(track.Key);
                foreach (var key in keys)
                    track.Value.Add(new Keyframe((float)key["time"], (string)key["blend"], key["value"].ToObject(type)));
                track.Value.Sort((a, b) => a.Time.CompareTo(b.Time));
            }
        }

        public void ClearSequence()
        {
            foreach (var track in ShownTracks())
                track.Value.Clear();
        }

        private static Type ValueType(string track)
        {
            if (track.EndsWith("Enabled"))
                return typeof(bool);
            if (track.EndsWith("Color"))
                return typeof(SerializedColor);
            if (track == nameof(cameraPosition) || track == nameof(cameraRotation) || track == nameof(sunDirection))
                return typeof(Vector3);
            return typeof(float);
        }
    }
}
