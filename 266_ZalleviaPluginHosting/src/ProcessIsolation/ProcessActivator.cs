namespace Zallevia.Plugin.Hosting.ProcessIsolation
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Runtime.Remoting;
    using System.Threading;
    using System.Windows.Threading;
    using Zallevia.Plugin.Hosting.Portable;
    using Zallevia.Plugin.Hosting.Portable.Native;

    /// <summary>
    /// Activates plug-ins in a plug-in host process of their own (Hosting.Windows.exe, or
    /// Hosting.Windows.Process32.exe for <see cref="IsolationType.Process32"/>), started from the
    /// host's base folder with the arguments
    /// <c>&lt;host IPC name&gt; &lt;appBase&gt; &lt;host process id&gt; &lt;culture&gt; &lt;UI culture&gt;</c>.
    /// The started process connects back over IPC and registers its loader; the plug-in is then
    /// loaded there and handed to the caller wrapped in its generated adapter. A process that ends
    /// while it still hosts plug-ins is reported through <see cref="PluginEvents.PluginDied"/>.
    /// </summary>
    internal class ProcessActivator : IPluginActivator
    {
        internal const string HostExecutable = "Hosting.Windows.exe";
        internal const string HostExecutable32 = "Hosting.Windows.Process32.exe";

        private readonly object _syncRoot = new object();
        private readonly Dictionary<object, PluginProcess> _instanceMapping = new Dictionary<object, PluginProcess>();
        private readonly DispatcherService _dispatcherService;
        private PluginProcessHost _processHost;

        private ProcessActivator()
        {
            // The thread that first uses the activator (the host's UI thread) is the one the
            // adapters dispatch to.
            _dispatcherService = new DispatcherService(Dispatcher.FromThread(Thread.CurrentThread));
            HostIpcName = "Zallevia.Plugin.Hosting." + new HostRuntime.Plugin.WindowsProcess().ProcessId;
            StartTimeout = TimeSpan.FromSeconds(60);
        }

        public static ProcessActivator Instance { get; } = new ProcessActivator();

        /// <summary>
        /// IPC port name of this (host) process, passed to every plug-in process it starts.
        /// </summary>
        internal string HostIpcName { get; }

        /// <summary>
        /// How long a started plug-in process may take to connect back.
        /// </summary>
        internal TimeSpan StartTimeout { get; set; }

        public bool IsIsolationTypeSupported(IsolationType isolationType)
        {
            return isolationType == IsolationType.ProcessAny || isolationType == IsolationType.Process32 || isolationType == IsolationType.Process64
                   || isolationType == IsolationType.ProcessCodesys || isolationType == IsolationType.ProcessCodesys64;
        }

        public TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IErrorReporter errorReporter, IAssemblyLoader assemblyLoader, string currentCulture, string currentUiCulture, Func<TPluginInterface, TPluginInterface> wrapperCreator)
        {
            if (startupInfo == null)
            {
                throw new ArgumentNullException(nameof(startupInfo));
            }
            if (assemblyLoader == null)
            {
                throw new ArgumentNullException(nameof(assemblyLoader));
            }

            var processHost = EnsureProcessHost();
            var hostExecutable = GetHostExecutablePath(startupInfo);
            if (!File.Exists(hostExecutable))
            {
                throw new FileNotFoundException("The plug-in host process " + hostExecutable + " was not found.", hostExecutable);
            }

            // The plug-in's folder becomes the application base of the plug-in domain.
            var appBase = Path.GetDirectoryName(AssemblyPathHelper.BuildFullAssemblyPath(startupInfo));
            var arguments = new[] { HostIpcName, appBase, startupInfo.HostProcessId.ToString(CultureInfo.InvariantCulture), currentCulture ?? string.Empty, currentUiCulture ?? string.Empty };
            var pluginProcess = new PluginProcess { Process = StartProcess(hostExecutable, startupInfo.HostBasePath, arguments) };
            pluginProcess.Process.Exited += (sender, e) => OnProcessExited(pluginProcess);
            try
            {
                pluginProcess.PluginLoader = WaitForPluginLoader(processHost, pluginProcess.Process);

                RegisterKeyForwarding(pluginProcess.PluginLoader);

                var remotePlugin = pluginProcess.PluginLoader.LoadPlugin(startupInfo, errorReporter);
                var wrapper = CreateWrapper(startupInfo, assemblyLoader, remotePlugin, wrapperCreator);
                lock (_syncRoot)
                {
                    _instanceMapping.Add(wrapper, pluginProcess);
                }

                return wrapper;
            }
            catch
            {
                StopProcess(pluginProcess);
                throw;
            }
        }

        /// <summary>
        /// Hosts another plug-in in the process of an activated one, found through its loader.
        /// </summary>
        public TPluginInterface ActivatePlugin<TPluginInterface>(IPluginStartupInfo startupInfo, IsolationContext isolationContext, IAssemblyLoader assemblyLoader, Func<TPluginInterface, TPluginInterface> wrapperCreator)
        {
            if (startupInfo == null)
            {
                throw new ArgumentNullException(nameof(startupInfo));
            }
            if (isolationContext == null)
            {
                throw new ArgumentNullException(nameof(isolationContext));
            }
            if (assemblyLoader == null)
            {
                throw new ArgumentNullException(nameof(assemblyLoader));
            }

            PluginProcess pluginProcess;
            lock (_syncRoot)
            {
                pluginProcess = _instanceMapping.Values.FirstOrDefault(value => value.PluginLoader == isolationContext.PluginLoader);
            }
            if (pluginProcess == null)
            {
                throw new ArgumentException("Invalid isolation context");
            }

            var remotePlugin = pluginProcess.PluginLoader.LoadPlugin(startupInfo, null);
            var wrapper = CreateWrapper(startupInfo, assemblyLoader, remotePlugin, wrapperCreator);
            lock (_syncRoot)
            {
                _instanceMapping.Add(wrapper, pluginProcess);
            }

            return wrapper;
        }

        public void DeactivatePlugin(object pluginInstance)
        {
            PluginProcess pluginProcess;
            bool lastInstance;
            lock (_syncRoot)
            {
                if (pluginInstance == null || !_instanceMapping.TryGetValue(pluginInstance, out pluginProcess))
                {
                    throw new ArgumentException(string.Format("Unable to deactivate plugin {0}", pluginInstance));
                }

                _instanceMapping.Remove(pluginInstance);
                lastInstance = _instanceMapping.Values.All(value => value != pluginProcess);
            }

            // The process ends with its last plug-in.
            if (lastInstance)
            {
                StopProcess(pluginProcess);
            }
        }

        public IPluginLoader GetPluginLoader(object pluginInstance)
        {
            lock (_syncRoot)
            {
                PluginProcess pluginProcess;
                if (pluginInstance == null || !_instanceMapping.TryGetValue(pluginInstance, out pluginProcess))
                {
                    throw new ArgumentException("Unable to retrieve plugin loader from process.");
                }

                return pluginProcess.PluginLoader;
            }
        }

        /// <summary>
        /// The plug-in's UI thread is always another one than the host's, so its keys are
        /// forwarded to the host's key handling. Forwarding is a convenience: where the plug-in
        /// process cannot hook its keys (no Windows hook, no WPF dispatcher), the plug-in runs
        /// without it.
        /// </summary>
        private static void RegisterKeyForwarding(ProcessPluginLoader pluginLoader)
        {
            try
            {
                pluginLoader.GetKeyboardHook()?.RegisterCallbacks(PluginKeyHandler.Instance.OnKeyDown, PluginKeyHandler.Instance.OnKeyUp);
            }
            catch (MissingMethodException)
            {
            }
            catch (DllNotFoundException)
            {
            }
        }

        internal static string GetHostExecutablePath(IPluginStartupInfo startupInfo)
        {
            var executable = startupInfo.IsolationType == IsolationType.Process32 ? HostExecutable32 : HostExecutable;
            return Path.Combine(startupInfo.HostBasePath, executable);
        }

        /// <summary>
        /// Quotes every argument, so empty ones (the invariant culture) and paths with blanks
        /// keep their place.
        /// </summary>
        internal static string BuildArguments(IEnumerable<string> arguments)
        {
            return string.Join(" ", arguments.Select(argument => "\"" + argument.Replace("\"", "\\\"") + "\""));
        }

        private static Process StartProcess(string executable, string workingDirectory, string[] arguments)
        {
            var startInfo = new ProcessStartInfo
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                WorkingDirectory = workingDirectory
            };

            // On Mono an .exe is run by the runtime that runs the host.
            var monoRuntime = GetMonoRuntime();
            if (monoRuntime != null)
            {
                startInfo.FileName = monoRuntime;
                startInfo.Arguments = BuildArguments(new[] { executable }.Concat(arguments));
            }
            else
            {
                startInfo.FileName = executable;
                startInfo.Arguments = BuildArguments(arguments);
            }

            var process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
            process.Start();
            return process;
        }

        private static string GetMonoRuntime()
        {
            if (Type.GetType("Mono.Runtime") == null)
            {
                return null;
            }

            using (var current = Process.GetCurrentProcess())
            {
                var runtime = current.MainModule?.FileName;
                return runtime != null && Path.GetFileName(runtime).StartsWith("mono", StringComparison.OrdinalIgnoreCase) ? runtime : "mono";
            }
        }

        private ProcessPluginLoader WaitForPluginLoader(PluginProcessHost processHost, Process process)
        {
            var registration = processHost.WaitForProcess(process.Id);
            var deadline = DateTime.UtcNow + StartTimeout;
            try
            {
                while (!registration.Wait(TimeSpan.FromMilliseconds(100)))
                {
                    if (process.HasExited)
                    {
                        throw new InvalidOperationException("The plug-in host process ended with exit code " + process.ExitCode + " before it connected.");
                    }
                    if (DateTime.UtcNow > deadline)
                    {
                        throw new TimeoutException("The plug-in host process did not connect within " + StartTimeout + ".");
                    }
                }

                return registration.Result;
            }
            finally
            {
                processHost.Forget(process.Id);
            }
        }

        private PluginProcessHost EnsureProcessHost()
        {
            lock (_syncRoot)
            {
                if (_processHost == null)
                {
                    IpcChannelService.RegisterChannel(HostIpcName);
                    _processHost = new PluginProcessHost();
                    RemotingServices.Marshal(_processHost, PluginProcessHost.ObjectUri);
                }

                return _processHost;
            }
        }

        private TPluginInterface CreateWrapper<TPluginInterface>(IPluginStartupInfo startupInfo, IAssemblyLoader assemblyLoader, object remotePlugin, Func<TPluginInterface, TPluginInterface> wrapperCreator)
        {
            var arguments = new[]
            {
                remotePlugin,
                new PipeElementResolver(startupInfo.HostBasePath),
                _dispatcherService
            };
            // The adapter type name is the interface name plus "GeneratedAdapter".
            var wrapper = (TPluginInterface)InstanceLoader.CreateObjectInstance(assemblyLoader.GetGeneratedAssemblyPath(startupInfo), startupInfo.PluginInterfaceFullName + PluginSegmentNames.GeneratedAdapterClassPostfix, arguments);
            return wrapperCreator != null ? wrapperCreator(wrapper) : wrapper;
        }

        /// <summary>
        /// A deliberate stop is not reported as a died plug-in. The process gets the chance to end
        /// on its own and is killed if it does not.
        /// </summary>
        private static void StopProcess(PluginProcess pluginProcess)
        {
            pluginProcess.Stopping = true;
            try
            {
                if (pluginProcess.PluginLoader != null)
                {
                    pluginProcess.PluginLoader.CleanUp();
                    pluginProcess.PluginLoader.Shutdown();
                }
            }
            catch (Exception)
            {
                // the process may be gone already; it is killed below if not
            }

            try
            {
                if (!pluginProcess.Process.WaitForExit(5000))
                {
                    pluginProcess.Process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
                // already ended
            }
        }

        private void OnProcessExited(PluginProcess pluginProcess)
        {
            if (pluginProcess.Stopping)
            {
                return;
            }

            object[] instances;
            lock (_syncRoot)
            {
                instances = _instanceMapping.Where(pair => pair.Value == pluginProcess).Select(pair => pair.Key).ToArray();
                foreach (var instance in instances)
                {
                    _instanceMapping.Remove(instance);
                }
            }

            if (instances.Any())
            {
                PluginEvents.Instance.RaisePluginDied(instances);
            }
        }

        internal class PluginProcess
        {
            internal Process Process { get; set; }

            internal ProcessPluginLoader PluginLoader { get; set; }

            internal volatile bool Stopping;
        }
    }
}
