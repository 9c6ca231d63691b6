/*
 * Holds the game's render settings as bindable properties backed by one dictionary keyed by API
 * field name. Getters and setters find their field from the calling property's name through
 * FieldName. UpdateData fills the dictionary the other way through FieldType, deserializing each
 * field to its property's type. A setter stores the value and posts just that field, while
 * UpdateData reads silently and UpdateUI follows it by notifying every property. The _values lock
 * is held only around dictionary access, never across an HTTP call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using CreatorSuite.Core.Shared;
using CreatorSuite.Core.Shared.Extensions;
using CreatorSuite.Core.Shared.Math;

namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// The game's render state (/replay/render). A property set to a new value while connected is
    /// sent to the game at once; PropertyChanged is raised on the UI thread so bound controls
    /// follow (Mono's bindings listen to the PropertyNameChanged events, .NET's to either). Each
    /// property stands for the API field of the same name with a small first letter;
    /// a fog colour is both a Color and a Serialized colour property.
    /// </summary>
    public class RenderData : INotifyPropertyChanged
    {
        /// <summary>
        /// This single shared instance is the one bindings use; its constructor runs when the type
        /// is first initialised.
        /// </summary>
        public static RenderData Instance { get; } = new RenderData();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// GetProperties() with no flags also returns public static properties, which is why
        /// Instance is excluded by name. The array holds both the Color and the Serialized colour
        /// properties, so notifying all of them covers each fog colour twice.
        /// </summary>
        private static readonly string[] AllProperties = typeof(RenderData).GetProperties()
            .Where(p => p.Name != nameof(Instance)).Select(p => p.Name).ToArray();

        /// <summary>
        /// Holds boxed values keyed by camelCase API field name, such as fieldOfView. A field never
        /// read or set makes its getter return default, such as 0 or false.
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        private readonly Control _uiThread = new Control();

        private RenderData()
        {
            // The handle ties _uiThread to the thread that first uses RenderData, the UI thread.
            var handle = _uiThread.Handle;
        }

        // The PropertyNameChanged events are raised by name, through RaisePropertyChanged.
#pragma warning disable CS0067
        public Vector3 CameraPosition { get => Get<Vector3>(); set => Set(value); }
        public event EventHandler CameraPositionChanged;
        public Vector3 CameraRotation { get => Get<Vector3>(); set => Set(value); }
        public event EventHandler CameraRotationChanged;
        public Vector3 SunDirection { get => Get<Vector3>(); set => Set(value); }
        public event EventHandler SunDirectionChanged;
        public float FieldOfView { get => Get<float>(); set => Set(value); }
        public event EventHandler FieldOfViewChanged;
        public float NearClip { get => Get<float>(); set => Set(value); }
        public event EventHandler NearClipChanged;
        public float FarClip { get => Get<float>(); set => Set(value); }
        public event EventHandler FarClipChanged;
        public float NavGridOffset { get => Get<float>(); set => Set(value); }
        public event EventHandler NavGridOffsetChanged;
        public float SkyboxRotation { get => Get<float>(); set => Set(value); }
        public event EventHandler SkyboxRotationChanged;
        public float SkyboxRadius { get => Get<float>(); set => Set(value); }
        public event EventHandler SkyboxRadiusChanged;
        public float SkyboxOffset { get => Get<float>(); set => Set(value); }
        public event EventHandler SkyboxOffsetChanged;
        public bool DepthFogEnabled { get => Get<bool>(); set => Set(value); }
        public event EventHandler DepthFogEnabledChanged;
        public float DepthFogStart { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthFogStartChanged;
        public float DepthFogEnd { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthFogEndChanged;
        public float DepthFogIntensity { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthFogIntensityChanged;
        public SerializedColor SerializedDepthFogColor { get => Get<SerializedColor>(); set => Set(value); }
        public event EventHandler SerializedDepthFogColorChanged;
        /// <summary>
        /// Both accessors go through SerializedDepthFogColor, so Get and Set see that name and keep
        /// the value under depthFogColor as a SerializedColor.
        /// </summary>
        public Color DepthFogColor { get => SerializedDepthFogColor.color; set => SerializedDepthFogColor = new SerializedColor(value); }
        public event EventHandler DepthFogColorChanged;
        public bool HeightFogEnabled { get => Get<bool>(); set => Set(value); }
        public event EventHandler HeightFogEnabledChanged;
        public float HeightFogStart { get => Get<float>(); set => Set(value); }
        public event EventHandler HeightFogStartChanged;
        public float HeightFogEnd { get => Get<float>(); set => Set(value); }
        public event EventHandler HeightFogEndChanged;
        public float HeightFogIntensity { get => Get<float>(); set => Set(value); }
        public event EventHandler HeightFogIntensityChanged;
        public SerializedColor SerializedHeightFogColor { get => Get<SerializedColor>(); set => Set(value); }
        public event EventHandler SerializedHeightFogColorChanged;
        /// <summary>
        /// Works the same way as DepthFogColor, sharing the heightFogColor field with
        /// SerializedHeightFogColor.
        /// </summary>
        public Color HeightFogColor { get => SerializedHeightFogColor.color; set => SerializedHeightFogColor = new SerializedColor(value); }
        public event EventHandler HeightFogColorChanged;
        public bool DepthOfFieldEnabled { get => Get<bool>(); set => Set(value); }
        public event EventHandler DepthOfFieldEnabledChanged;
        public float DepthOfFieldCircle { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthOfFieldCircleChanged;
        public float DepthOfFieldWidth { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthOfFieldWidthChanged;
        public float DepthOfFieldNear { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthOfFieldNearChanged;
        public float DepthOfFieldMid { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthOfFieldMidChanged;
        public float DepthOfFieldFar { get => Get<float>(); set => Set(value); }
        public event EventHandler DepthOfFieldFarChanged;
        public bool Banners { get => Get<bool>(); set => Set(value); }
        public event EventHandler BannersChanged;
        public bool Characters { get => Get<bool>(); set => Set(value); }
        public event EventHandler CharactersChanged;
        public bool Environment { get => Get<bool>(); set => Set(value); }
        public event EventHandler EnvironmentChanged;
        public bool FloatingText { get => Get<bool>(); set => Set(value); }
        public event EventHandler FloatingTextChanged;
        public bool FogOfWar { get => Get<bool>(); set => Set(value); }
        public event EventHandler FogOfWarChanged;
        public bool HealthBarChampions { get => Get<bool>(); set => Set(value); }
        public event EventHandler HealthBarChampionsChanged;
        public bool HealthBarMinions { get => Get<bool>(); set => Set(value); }
        public event EventHandler HealthBarMinionsChanged;
        public bool HealthBarPets { get => Get<bool>(); set => Set(value); }
        public event EventHandler HealthBarPetsChanged;
        public bool HealthBarStructures { get => Get<bool>(); set => Set(value); }
        public event EventHandler HealthBarStructuresChanged;
        public bool HealthBarWards { get => Get<bool>(); set => Set(value); }
        public event EventHandler HealthBarWardsChanged;
        public bool InterfaceAll { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceAllChanged;
        public bool InterfaceAnnounce { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceAnnounceChanged;
        public bool InterfaceChat { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceChatChanged;
        public bool InterfaceFrames { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceFramesChanged;
        public bool InterfaceKillCallouts { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceKillCalloutsChanged;
        public bool InterfaceMinimap { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceMinimapChanged;
        public bool InterfaceNeutralTimers { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceNeutralTimersChanged;
        public bool InterfaceQuests { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceQuestsChanged;
        public bool InterfaceReplay { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceReplayChanged;
        public bool InterfaceScore { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceScoreChanged;
        public bool InterfaceScoreboard { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceScoreboardChanged;
        public bool InterfaceTarget { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceTargetChanged;
        public bool InterfaceTimeline { get => Get<bool>(); set => Set(value); }
        public event EventHandler InterfaceTimelineChanged;
        public bool OutlineHover { get => Get<bool>(); set => Set(value); }
        public event EventHandler OutlineHoverChanged;
        public bool OutlineSelect { get => Get<bool>(); set => Set(value); }
        public event EventHandler OutlineSelectChanged;
        public bool Particles { get => Get<bool>(); set => Set(value); }
        public event EventHandler ParticlesChanged;
#pragma warning restore CS0067

        /// <summary>
        /// Reads the game's render state into the properties without notifying anyone.
        /// </summary>
        public bool UpdateData()
        {
            // The request runs on the caller's thread, before the lock is taken.
            var json = REST.Get("render");
            if (json == null)
                return false;
            lock (_values)
            {
                // Fields absent from the reply keep their old values, and fields with no matching
                // property are skipped.
                foreach (var field in json.Properties())
                {
                    var type = FieldType(field.Name);
                    if (type != null)
                        _values[field.Name] = field.Value.ToObject(type);
                }
            }
            return true;
        }

        /// <summary>
        /// A failed read changes nothing and raises nothing. Otherwise PropertyChanged is raised
        /// for every property, changed or not, so all bindings refresh.
        /// </summary>
        public void UpdateUI()
        {
            if (!UpdateData())
                return;
            _uiThread.InvokeIfRequired(() =>
            {
                foreach (var name in AllProperties)
                    this.RaisePropertyChanged(PropertyChanged, name);
            });
        }

        private static Type FieldType(string field)
        {
            // Turns the API field name into a property name by capitalising the first letter, for
            // example depthFogColor becomes DepthFogColor. GetProperty is case-sensitive, so any
            // other difference means no match.
            var property = typeof(RenderData).GetProperty(char.ToUpperInvariant(field[0]) + field.Substring(1));
            if (property == null)
                return null;
            // A Color property is backed by a SerializedColor value, so depthFogColor deserializes
            // to SerializedColor rather than Color.
            return property.PropertyType == typeof(Color) ? typeof(SerializedColor) : property.PropertyType;
        }

        /// <summary>
        /// Reverses FieldType's naming: SerializedDepthFogColor and DepthFogColor both map to
        /// depthFogColor, and FieldOfView maps to fieldOfView.
        /// </summary>
        private static string FieldName(string property)
        {
            if (property.StartsWith("Serialized"))
                property = property.Substring("Serialized".Length);
            return char.ToLowerInvariant(property[0]) + property.Substring(1);
        }

        private T Get<T>([CallerMemberName] string property = null)
        {
            // The lock covers only the lookup, and a missing field yields default(T).
            var field = FieldName(property);
            lock (_values)
                return _values.TryGetValue(field, out var value) ? (T)value : default;
        }

        /// <summary>
        /// Each public setter passes its own name through CallerMemberName. An equal value returns
        /// early, so a binding writing back what it just read neither posts nor notifies.
        /// </summary>
        private void Set<T>(T value, [CallerMemberName] string property = null)
        {
            var field = FieldName(property);
            lock (_values)
            {
                // Equals compares the boxed values, so for float and bool an identical value
                // counts as unchanged.
                if (_values.TryGetValue(field, out var old) && Equals(old, value))
                    return;
                // The value is stored even while disconnected, so the UI keeps it locally even
                // though the game never receives it.
                _values[field] = value;
            }
            // The post runs outside the lock on the caller's thread as a one-field object such as
            // {"fieldOfView":45}. The setter waits until the reply arrives or the timeout passes.
            if (REST.Connected)
                REST.Post("render", new Dictionary<string, object> { { field, value } });
            // Collects every property that shares the field, so setting DepthFogColor also
            // notifies SerializedDepthFogColor and the reverse. Other fields match only one
            // property.
            var changed = AllProperties.Where(p => FieldName(p) == field).ToArray();
            _uiThread.InvokeIfRequired(() =>
            {
                foreach (var name in changed)
                    this.RaisePropertyChanged(PropertyChanged, name);
            });
        }
    }
}
