namespace Zallevia.Plugin.Hosting.ProcessIsolation
{
    using System;
    using System.Windows.Threading;

    /// <summary>
    /// The plug-in loader of a plug-in process. It lives on the process's main (UI) thread, whose
    /// dispatcher loop keeps the process alive until <see cref="Shutdown"/>.
    /// </summary>
    internal class ProcessPluginLoader : PluginLoader
    {
        public ProcessPluginLoader() : base(Dispatcher.CurrentDispatcher)
        {
        }

        /// <summary>
        /// Ends the dispatcher loop of the process's main thread, which lets the process end.
        /// </summary>
        public void Shutdown()
        {
            UiDispatcher?.BeginInvoke(DispatcherPriority.Normal, new Action(UiDispatcher.InvokeShutdown));
        }

        /// <summary>
        /// A plug-in process cannot go on after a fatal error: it ends, which the host sees as a
        /// died plug-in.
        /// </summary>
        protected override void HandleFatalError()
        {
            Environment.Exit(-1);
        }
    }
}
