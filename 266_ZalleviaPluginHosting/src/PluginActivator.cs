using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Threading;

namespace Zallevia.Plugin.Hosting
{
    /// <summary>
    /// Common state for activators: a map of instances to mappings, a lock object, and a dispatcher
    /// wrapper.
    /// </summary>
    internal abstract class PluginActivator<TMapping>
    {
        protected PluginActivator()
        {
            this.InstanceMapping = new Dictionary<object, TMapping>();
            this.SyncRoot = new object();
            // Without a WPF Application this falls back to the current thread's dispatcher, which
            // is null if that thread has none.
            var dispatcher = GetApplicationDispatcher() ?? Dispatcher.FromThread(System.Threading.Thread.CurrentThread);
            this.DispatcherService = new DispatcherService(dispatcher);
        }

        protected Dictionary<object, TMapping> InstanceMapping { get; }

        protected object SyncRoot { get; }

        protected DispatcherService DispatcherService { get; }

        private static Dispatcher GetApplicationDispatcher()
        {
            try
            {
                return new Func<Dispatcher>(() => Application.Current?.Dispatcher)();
            }
            catch (FileNotFoundException)
            {
                // Mono has no WPF (PresentationFramework), so there is no Application.
                return null;
            }
        }
    }
}
