using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace conventional_Configurator.Tests
{
    /// <summary>
    /// Every test shares the configurator's singletons, so all run in this one collection, one
    /// at a time; the window's message loop is ended after the last.
    /// </summary>
    [CollectionDefinition("configurator")]
    public class Configurator : ICollectionFixture<Configurator>, IDisposable
    {
        public void Dispose()
        {
            ProgramStart.Exit();
        }
    }

    /// <summary>
    /// Starts the configurator once for the whole run through its own Main, on a window thread of
    /// its own; the singletons and the events that main_form attaches are process-wide.
    /// </summary>
    static class ProgramStart
    {
        static Thread window_thread;
        static volatile bool idle;

        public static Form Form
        {
            get
            {
                if (window_thread == null)
                {
                    window_thread = new Thread(() =>
                    {
                        // Tests start once the window has settled, when its loop first runs idle.
                        Application.Idle += (sender, e) => idle = true;
                        typeof(main_form).Assembly.EntryPoint.Invoke(null, null);
                    });
                    window_thread.SetApartmentState(ApartmentState.STA);
                    window_thread.IsBackground = true;
                    window_thread.Start();
                }
                Wait(() => idle, 30);
                return UpdateTextNames.MainWin;
            }
        }

        public static void Exit()
        {
            if (window_thread != null)
            {
                OnWindow(() => Application.ExitThread());
                window_thread.Join();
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
            OnWindow(() => { typeof(main_form).GetMethod(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args); });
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
