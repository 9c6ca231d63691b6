using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace CreatorSuite.Core.Shared.Extensions
{
    public static class ControlExtensions
    {
        /// <summary>
        /// Runs the action on the control's UI thread: at once when already there, queued
        /// otherwise. Nothing runs once the control is gone.
        /// </summary>
        public static void InvokeIfRequired(this Control control, MethodInvoker action)
        {
            if (!control.InvokeRequired)
            {
                action();
                return;
            }
            try
            {
                control.BeginInvoke(action);
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Raises PropertyChanged and the source's PropertyNameChanged event, which Mono's
        /// bindings listen to.
        /// </summary>
        public static void RaisePropertyChanged(this INotifyPropertyChanged source, PropertyChangedEventHandler handler, string property)
        {
            handler?.Invoke(source, new PropertyChangedEventArgs(property));
            var changed = source.GetType().GetField(property + "Changed", BindingFlags.Instance | BindingFlags.NonPublic);
            (changed?.GetValue(source) as EventHandler)?.Invoke(source, EventArgs.Empty);
        }
    }
}
