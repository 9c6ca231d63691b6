using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace CreatorSuiteAPI.Tests
{
    /// <summary>
    /// Runs test code on one UI thread with a message loop, as the program's own thread runs, in
    /// a working folder of its own; the game stand-in answers on 127.0.0.1:2999.
    /// </summary>
    internal static class Ui
    {
        private static readonly Control Marshal;

        static Ui()
        {
            var folder = Path.Combine(Path.GetTempPath(), "creatorsuite-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            ReplayAPI.REST.Initialize();

            var ready = new ManualResetEventSlim();
            Control marshal = null;
            var thread = new Thread(() =>
            {
                marshal = new Control();
                var handle = marshal.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            Marshal = marshal;
        }

        public static void Run(Action action)
        {
            Marshal.Invoke(action);
        }

        public static T Run<T>(Func<T> func)
        {
            return (T)Marshal.Invoke(func);
        }

        /// <summary>
        /// Waits until the condition, checked on the UI thread, holds.
        /// </summary>
        public static bool WaitFor(Func<bool> condition, int timeoutMs = 10000)
        {
            var end = DateTime.Now.AddMilliseconds(timeoutMs);
            while (DateTime.Now < end)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(owner, args);
        }
    }
}
