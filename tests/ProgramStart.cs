using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// Starts the configurator once for the whole run through its own Main, on a window thread of
    /// its own; the singletons and the events that main_form attaches are process-wide.
    /// </summary>
    static class ProgramStart
    {
        static Thread window_thread;

        public static Form Form
        {
            get
            {
                if (window_thread == null)
                {
                    window_thread = new Thread(() => typeof(main_form).Assembly.EntryPoint.Invoke(null, null));
                    window_thread.SetApartmentState(ApartmentState.STA);
                    window_thread.IsBackground = true;
                    window_thread.Start();
                }
                Wait(() => UpdateTextNames.MainWin != null && UpdateTextNames.MainWin.Visible, 30);
                return UpdateTextNames.MainWin;
            }
        }

        /// <summary>
        /// Runs on the window's thread, as the window's own event handlers do.
        /// </summary>
        public static T OnWindow<T>(Func<T> call)
        {
            return (T)Form.Invoke(call);
        }

        public static void OnWindow(Action call)
        {
            Form.Invoke(call);
        }

        public static T Field<T>(string name)
        {
            return (T)typeof(main_form).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
        }

        public static void Call(string name, params object[] args)
        {
            OnWindow(() => { typeof(main_form).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args); });
        }

        /// <summary>
        /// Polls until the condition holds; fails the test after the given seconds.
        /// </summary>
        public static void Wait(Func<bool> condition, int seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.Elapsed.TotalSeconds < seconds, "timed out after " + seconds + " s");
                Thread.Sleep(50);
            }
        }
    }
}
