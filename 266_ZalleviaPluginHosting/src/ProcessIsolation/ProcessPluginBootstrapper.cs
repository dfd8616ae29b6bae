namespace Zallevia.Plugin.Hosting.ProcessIsolation
{
    using System;
    using System.Diagnostics;
    using System.Threading;
    using System.Windows.Threading;

    /// <summary>
    /// Runs inside a plug-in host process (Hosting.Windows / Hosting.Windows.Process32): opens the
    /// process's own IPC channel, connects back to the host process that started it, registers its
    /// plug-in loader there and then serves the host's calls (load, clean up, shut down) on the
    /// main thread's dispatcher loop until the host shuts it down or the host process is gone.
    /// </summary>
    public class ProcessPluginBootstrapper : MarshalByRefObject
    {
        private static readonly TimeSpan HostWatchInterval = TimeSpan.FromSeconds(1);

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <param name="hostProcessIpcName">IPC port name of the host process.</param>
        /// <param name="currentCultureString">Culture name of the host (may be empty: invariant).</param>
        /// <param name="currentUICultureString">UI culture name of the host.</param>
        /// <param name="hostProcessId">Id of the host process; 0 when unknown, then it is not watched.</param>
        public void Run(string hostProcessIpcName, string currentCultureString, string currentUICultureString, int hostProcessId)
        {
            if (string.IsNullOrEmpty(hostProcessIpcName))
            {
                throw new ArgumentException("The IPC name of the host process is missing.", nameof(hostProcessIpcName));
            }

            int processId;
            using (var process = Process.GetCurrentProcess())
            {
                processId = process.Id;
            }

            // The host calls back into this process (loader, plug-in objects), so the process
            // needs a channel of its own.
            IpcChannelService.RegisterChannel(hostProcessIpcName + "." + processId);

            var pluginLoader = new ProcessPluginLoader();
            pluginLoader.InitProcess(currentCultureString, currentUICultureString);

            if (hostProcessId != 0)
            {
                if (!IsProcessRunning(hostProcessId))
                {
                    throw new InvalidOperationException("The host process " + hostProcessId + " is not running.");
                }

                WatchHostProcess(hostProcessId, pluginLoader);
            }

            var host = (PluginProcessHost)Activator.GetObject(typeof(PluginProcessHost), "ipc://" + hostProcessIpcName + "/" + PluginProcessHost.ObjectUri);
            host.RegisterPluginProcess(processId, pluginLoader);

            Console.WriteLine("Plugin process {0} connected to host {1}", processId, hostProcessIpcName);
            Dispatcher.Run();
            Console.WriteLine("Plugin process {0} stopped", processId);
        }

        private static void WatchHostProcess(int hostProcessId, ProcessPluginLoader pluginLoader)
        {
            var watcher = new Thread(() =>
            {
                while (IsProcessRunning(hostProcessId))
                {
                    Thread.Sleep(HostWatchInterval);
                }

                // Without its host the plug-in has nobody to serve.
                pluginLoader.Shutdown();
            })
            {
                IsBackground = true,
                Name = "Host process watcher"
            };
            watcher.Start();
        }

        private static bool IsProcessRunning(int processId)
        {
            try
            {
                // Only asks whether the id is in use: the exit state of a process that is not a child
                // is not known everywhere.
                using (Process.GetProcessById(processId))
                {
                    return true;
                }
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (InvalidOperationException)
            {
                return false;
            }
        }
    }
}
