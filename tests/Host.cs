using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using EcmServerStub;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RENDAVO.Tests
{
    /// <summary>
    /// Holds EcmServerControl in a shown form, as a host program does, answers its modal windows
    /// from a Timer, and starts the ECM server stand-in on a free loopback port.
    /// </summary>
    internal static class Host
    {
        // Mono's WinForms posts async continuations to the first thread that ran a message loop,
        // so every test runs its form on this one thread.
        private static readonly BlockingCollection<Action> Work = StartUiThread();

        public static string StartServer(string preferred, string users)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            string url = $"http://127.0.0.1:{port}";
            // EcmServer.Main loops forever, so it runs on a background thread that does not keep
            // the process alive.
            new Thread(() => EcmServer.Main(new[] { url + "/", preferred, users, "client-1" })) { IsBackground = true }.Start();
            // Polls with TCP connects until the listener accepts one: at most 100 tries 50 ms
            // apart, about five seconds.
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return url;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }

            throw new TimeoutException("The ECM server stand-in did not start");
        }

        private static BlockingCollection<Action> StartUiThread()
        {
            var work = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (Action action in work.GetConsumingEnumerable())
                {
                    action();
                }
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return work;
        }

        public static void Run(Action<EcmServerControl> test)
        {
            ExceptionDispatchInfo failure = null;
            var done = new ManualResetEventSlim();
            // The test runs from the form's Shown event, so the panel is created and shown as in a
            // host program before test code touches it.
            Work.Add(() =>
            {
                var form = new Form();
                var panel = new EcmServerControl();
                form.Controls.Add(panel);
                form.Shown += (s, e) =>
                {
                    try
                    {
                        test(panel);
                    }
                    catch (Exception ex)
                    {
                        // Captured rather than thrown so the form still closes and Application.Run
                        // returns; the test thread rethrows it below with its original stack
                        // trace.
                        failure = ExceptionDispatchInfo.Capture(ex);
                    }

                    form.Close();
                };
                Application.Run(form);
                done.Set();
            });
            // A modal window that nobody answers keeps the form open until this one-minute limit
            // fails the test.
            Assert.True(done.Wait(TimeSpan.FromMinutes(1)), "The test's window did not close");
            failure?.Throw();
        }

        /// <summary>
        /// Once a window with this title is shown, hands it to answer.
        /// </summary>
        public static void Answer(string title, Action<Form> answer)
        {
            // A WinForms timer ticks on the UI thread, also inside a modal window's message loop,
            // so it reaches a dialog while the click that opened it is still blocked.
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == title && f.Visible);
                if (form != null)
                {
                    // Disposed before answering, so it cannot fire again while answer's own modal
                    // windows keep the matched form visible.
                    timer.Dispose();
                    answer(form);
                }
            };
            timer.Start();
        }

        public static void Click(Control parent, string name)
        {
            ((Button)parent.Controls[name]).PerformClick();
        }

        public static void WaitUntil(Func<bool> done)
        {
            // Pumps messages with DoEvents so timers and posted continuations run on this thread,
            // for up to ten seconds, then fails if done is still false.
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }

            Assert.True(done());
        }
    }
}
