/*
 * Keeps the replay's time, speed, length, paused and seeking values in step with the game through
 * one shared singleton. Setters queue user edits in _pending under the API field name. Exchange
 * drains that map into a single POST, then GETs the game's state and hands it to Apply on the
 * thread that built the instance. The constructor's background thread runs Exchange every poll
 * interval while REST.Connected is true, and the two public update methods run the same exchange
 * at once on the caller's thread. _applyingGameState keeps binding echoes out of _pending.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using CreatorSuite.Core.Shared.Extensions;
using Newtonsoft.Json.Linq;

namespace CreatorSuiteAPI.ReplayAPI
{
    /// <summary>
    /// The game's playback state (/replay/playback). While connected a background loop sends what
    /// the user changed and reads the game's state several times a second. Values read from the
    /// game are applied on the UI thread and are never sent back.
    /// </summary>
    public class PlaybackData : INotifyPropertyChanged
    {
        public static PlaybackData Instance { get; } = new PlaybackData();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This is the sleep between exchanges. Each exchange also waits on up to two requests, so
        /// with a slow or absent game one cycle can take far longer than this.
        /// </summary>
        private const int PollIntervalMs = 100;

        /// <summary>
        /// Holds edits not yet sent, keyed by API field name. A second edit to the same field
        /// before the next exchange overwrites the first, so only the latest value is posted.
        /// </summary>
        private readonly Dictionary<string, object> _pending = new Dictionary<string, object>();
        private readonly Control _uiThread = new Control();
        private bool _applyingGameState;
        private float? _time;
        private float _speed;
        private float _length;
        private bool? _paused;
        private bool? _seeking;

        private PlaybackData()
        {
            // Reading Handle creates the control's window on this thread, so the control's Invoke
            // later targets this thread.
            var handle = _uiThread.Handle;
            new Thread(Poll) { IsBackground = true }.Start();
        }

        // The PropertyNameChanged events are raised by name, through RaisePropertyChanged.
#pragma warning disable CS0067
        public float? Time { get => _time; set => Set(ref _time, value, "time"); }
        public event EventHandler TimeChanged;
        public float Speed { get => _speed; set => Set(ref _speed, value, "speed"); }
        public event EventHandler SpeedChanged;
        public float Length { get => _length; set => Set(ref _length, value, "length"); }
        public event EventHandler LengthChanged;
        public bool? Paused { get => _paused; set => Set(ref _paused, value, "paused"); }
        public event EventHandler PausedChanged;
        public bool? Seeking { get => _seeking; set => Set(ref _seeking, value, "seeking"); }
        public event EventHandler SeekingChanged;
#pragma warning restore CS0067

        public void UpdatePlaybackDataNow()
        {
            Exchange(false);
        }

        /// <summary>
        /// Unlike polling, this raises PropertyChanged for every field in the reply that has no
        /// pending edit, even unchanged ones, so all bindings read their values again.
        /// </summary>
        public void UpdateUI()
        {
            Exchange(true);
        }

        private void Poll()
        {
            while (true)
            {
                if (REST.Connected)
                    Exchange(false);
                Thread.Sleep(PollIntervalMs);
            }
        }

        private void Exchange(bool notifyAll)
        {
            Dictionary<string, object> changes;
            lock (_pending)
            {
                // The copy and the clear happen in one locked step. Edits made during the HTTP
                // calls go to the next exchange instead of being cleared unsent.
                changes = new Dictionary<string, object>(_pending);
                _pending.Clear();
            }
            if (changes.Count > 0)
                REST.Post("playback", changes);
            var json = REST.Get("playback");
            if (json != null)
                _uiThread.InvokeIfRequired(() => Apply(json, notifyAll));
        }

        private void Apply(JObject json, bool notifyAll)
        {
            // Bindings write the new values straight back; those echoes are not user changes.
            _applyingGameState = true;
            try
            {
                Apply(ref _time, json["time"], "time", notifyAll, nameof(Time));
                Apply(ref _speed, json["speed"], "speed", notifyAll, nameof(Speed));
                Apply(ref _length, json["length"], "length", notifyAll, nameof(Length));
                Apply(ref _paused, json["paused"], "paused", notifyAll, nameof(Paused));
                Apply(ref _seeking, json["seeking"], "seeking", notifyAll, nameof(Seeking));
            }
            finally
            {
                _applyingGameState = false;
            }
        }

        private void Apply<T>(ref T field, JToken token, string name, bool notify, string property)
        {
            lock (_pending)
            {
                // A change the user made since this state was read wins over it.
                if (token == null || _pending.ContainsKey(name))
                    return;
            }
            var value = token.ToObject<T>();
            // When polling, an unchanged value raises nothing, which keeps the frequent reads from
            // flooding the bindings.
            if (!notify && Equals(field, value))
                return;
            field = value;
            this.RaisePropertyChanged(PropertyChanged, property);
        }

        private void Set<T>(ref T field, T value, string name, [CallerMemberName] string property = null)
        {
            if (_applyingGameState || Equals(field, value))
                return;
            field = value;
            // Nothing is kept for the game while none is connected.
            if (REST.Connected)
            {
                // Only setters that run while connected queue a value. Edits made before a
                // connection exist only locally and are not sent later.
                lock (_pending)
                    _pending[name] = value;
            }
            _uiThread.InvokeIfRequired(() => this.RaisePropertyChanged(PropertyChanged, property));
        }
    }
}
