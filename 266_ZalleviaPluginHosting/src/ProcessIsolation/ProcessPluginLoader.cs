namespace Zallevia.Plugin.Hosting.ProcessIsolation
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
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
        /// Sets the process cultures and prepares assembly resolution, as <see cref="PluginLoader.Init"/>
        /// does. Where the runtime has no private default-culture field to set (Mono), the public
        /// process defaults are set instead and the rest of the preparation is done here.
        /// </summary>
        internal void InitProcess(string currentCultureString, string currentUiCultureString)
        {
            try
            {
                Init(currentCultureString, currentUiCultureString);
            }
            catch (CultureNotFoundException e) when (e.InnerException is TargetInvocationException || e.InnerException is MissingFieldException)
            {
                CultureInfo.DefaultThreadCurrentCulture = new CultureInfo(currentCultureString);
                CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo(currentUiCultureString);
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.DefaultThreadCurrentCulture;
                System.Threading.Thread.CurrentThread.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture;
                var runtimeAssemblyFile = new FileInfo(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
                Resolver.Setup();
                Resolver.AddSearchPath(runtimeAssemblyFile.Directory.FullName, 0);
                AppDomain.CurrentDomain.UnhandledException += OnUnhandledException;
            }
        }

        /// <summary>
        /// Ends the dispatcher loop of the process's main thread, which lets the process end.
        /// </summary>
        public void Shutdown()
        {
            UiDispatcher?.BeginInvokeShutdown(DispatcherPriority.Normal);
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
