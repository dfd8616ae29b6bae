namespace Zallevia.Plugin.Hosting.ProcessIsolation
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// The host's end of the link to its plug-in processes. Published over IPC under
    /// <see cref="ObjectUri"/>; a started plug-in process connects to it and registers its plug-in
    /// loader under its own process id. A process may register before the host asks for it.
    /// </summary>
    internal class PluginProcessHost : MarshalByRefObject
    {
        internal const string ObjectUri = "PluginProcessHost";

        private readonly object _syncRoot = new object();
        private readonly Dictionary<int, TaskCompletionSource<ProcessPluginLoader>> _expected = new Dictionary<int, TaskCompletionSource<ProcessPluginLoader>>();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Called by the plug-in process once its loader is ready.
        /// </summary>
        public void RegisterPluginProcess(int processId, ProcessPluginLoader pluginLoader)
        {
            if (pluginLoader == null)
            {
                throw new ArgumentNullException(nameof(pluginLoader));
            }

            GetCompletionSource(processId).TrySetResult(pluginLoader);
        }

        /// <summary>
        /// Gives the loader the process with the given id registers (or has registered already).
        /// </summary>
        internal Task<ProcessPluginLoader> WaitForProcess(int processId)
        {
            return GetCompletionSource(processId).Task;
        }

        internal void Forget(int processId)
        {
            lock (_syncRoot)
            {
                _expected.Remove(processId);
            }
        }

        private TaskCompletionSource<ProcessPluginLoader> GetCompletionSource(int processId)
        {
            lock (_syncRoot)
            {
                TaskCompletionSource<ProcessPluginLoader> completionSource;
                if (!_expected.TryGetValue(processId, out completionSource))
                {
                    completionSource = new TaskCompletionSource<ProcessPluginLoader>();
                    _expected.Add(processId, completionSource);
                }

                return completionSource;
            }
        }
    }
}
