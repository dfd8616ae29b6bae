using System;
using System.Threading;
using System.Windows.Threading;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Background STA thread that runs a WPF dispatcher loop, and ends with the process.
    /// </summary>
    public class STAWorker
    {
        private readonly AutoResetEvent _running;

        private STAWorker(string name = null)
        {
            this._running = new AutoResetEvent(false);
            var thread = new Thread(this.RunMessageLoop)
            {
                Name = name ?? "Synchronized worker thread",
                IsBackground = true
            };

            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();

            // Blocks until the loop is processing, so Dispatcher is set once Run returns.
            this._running.WaitOne();
        }

        public Dispatcher Dispatcher { get; private set; }

        /// <summary>
        /// Start a new STA worker thread running a dispatcher message loop.
        /// The method synchronously waits until the dispatcher is running.
        /// </summary>
        public static STAWorker Run(string name = null)
        {
            return new STAWorker(name);
        }

        private void RunMessageLoop()
        {
            this.Dispatcher = Dispatcher.CurrentDispatcher;
            // Queued work runs only after Dispatcher.Run starts, which proves the loop is live.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => this._running.Set()));

            Dispatcher.Run();
        }
    }
}
