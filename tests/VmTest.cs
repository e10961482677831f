using System;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Threading;
using HSUF.Framework;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WelneDor.SecuTrade.Tests
{
    /// <summary>
    /// Each test gets the back office as the test data file has it, requests routed to node 0,
    /// and HsMessageBox texts in Messages.
    /// </summary>
    public abstract class VmTest
    {
        protected static readonly string Folder = Path.GetDirectoryName(typeof(VmTest).Assembly.Location);
        private static readonly Stubs.BackOffice Office = new Stubs.BackOffice();
        protected readonly StringWriter Messages = new StringWriter();

        static VmTest()
        {
            HsufContext.ApiHandler = new ApiHandler(Office);
        }

        protected VmTest()
        {
            Office.Load(Path.Combine(Folder, "backoffice-test.txt"));
            UftSecuContext.CmdManger.system_no = 0;
            Console.SetOut(Messages);
        }

        /// <summary>
        /// Runs the test on a thread of its own, so its Dispatcher and timers end with it.
        /// </summary>
        protected static void OnDispatcher(Action body)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                try { body(); } catch (Exception ex) { error = ex; }
            });
            thread.Start();
            thread.Join();
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>
        /// Lets the Dispatcher run until done() holds, at most the given seconds.
        /// </summary>
        protected static void WaitFor(Func<bool> done, double seconds = 5)
        {
            DispatcherFrame frame = new DispatcherFrame();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            DispatcherTimer poll = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(20) };
            poll.Tick += (sender, e) =>
            {
                if (done() || DateTime.Now > end)
                {
                    poll.Stop();
                    frame.Continue = false;
                }
            };
            poll.Start();
            Dispatcher.PushFrame(frame);
        }
    }
}
