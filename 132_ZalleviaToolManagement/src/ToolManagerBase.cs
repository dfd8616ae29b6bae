/*
 * Tracks the tools that a host application creates from device and function tool tokens, from
 * activation through initialization, death and destruction. CreateToolAsync finds a token by guid,
 * activates it through a ToolMonitor with either an isolation type or an existing isolation
 * context, and records the monitor. InitializeToolAsync then builds a Host and initializes the
 * tool under a timeout. For a function tool that offers an IDeviceToolFactory, it also adds the
 * factory's embedded device tool tokens to the device token list. DestroyToolAsync undoes these
 * steps, and OnToolDied marks dead instances and raises one ToolDied event per token, while four
 * reader-writer locks each guard a separate group of state.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Plugin.Hosting;
using Zallevia.Tool.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Enumerable;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.ToolManagement
{
    public abstract partial class ToolManagerBase : IToolManager, IDisposable
    {
        /// <summary>
        /// Turns a manifest reported by an IDeviceToolFactory into a ToolManifest by copying its
        /// guid, id, version and metadata entries, and leaves the business logic assembly path
        /// empty.
        /// </summary>
        private class MappedToolManifest : ToolManifest
        {
            public MappedToolManifest(EmbeddedDeviceToolManifest deviceToolManifest)
            {
                ToolGuid = deviceToolManifest.ToolGuid;
                Id = deviceToolManifest.Id;
                Version = deviceToolManifest.Version;
                foreach (var kvp in deviceToolManifest.Metadata.Safe())
                    Metadata.Add(kvp.Key, kvp.Value);
                BusinessLogicAssemblyPath = string.Empty;
            }
        }

        /// <summary>
        /// Carries one of two activation choices: an isolation type or an existing
        /// IsolationContext. ActivateToolAsync tells them apart by whether IsolationType has a
        /// value, so the context constructor leaves IsolationType null.
        /// </summary>
        protected class IsolationTypeProvider
        {
            public IsolationType? IsolationType { get; }

            public IsolationContext Context { get; }

            public IsolationTypeProvider(IsolationType isolationType)
            {
                IsolationType = isolationType;
            }

            public IsolationTypeProvider(IsolationContext context)
            {
                Context = context ?? throw new ArgumentNullException(nameof(context));
            }
        }


        private static readonly ILog _log = LogManager.GetLogger(typeof(ToolManagerBase));

        /// <summary>
        /// Metadata key that GetInitTimeout reads to override a tool's initialization timeout.
        /// </summary>
        private const string InitTimeoutKey = "InitTimeout";

        /// <summary>
        /// Fixed in the constructor. CreateToolAsync(Guid) uses it when a manifest gives no valid
        /// isolation override.
        /// </summary>
        private readonly IsolationType _defaultIsolationType;

        /// <summary>
        /// When this is null, InitializeToolAsync creates a ToolServiceLocator over this manager
        /// for each new Host.
        /// </summary>
        protected IToolServiceLocator ServiceLocator;

        /// <summary>
        /// Optional callback that supplies extra services for each new Host. They are registered
        /// before the caller's own services.
        /// </summary>
        protected Func<Host, ITool, IList<object>> HostServiceCreatorFunc;

        /// <summary>
        /// Guards the two monitor lists, the tool and host pairs, and the excluded function tokens.
        /// </summary>
        private readonly FastReaderWriterLock _syncRoot = new FastReaderWriterLock();

        /// <summary>
        /// Guards _deadTools only.
        /// </summary>
        private readonly FastReaderWriterLock _syncDeadTools = new FastReaderWriterLock();

        /// <summary>
        /// Guards _initializedTools only.
        /// </summary>
        private readonly FastReaderWriterLock _syncInitTools = new FastReaderWriterLock();

        /// <summary>
        /// Guards _deviceToolTokens, _embeddedDeviceToolTokens and _deviceToolFactories, which
        /// InitializeToolAsync and DestroyToolAsync change together in one write section.
        /// </summary>
        private readonly FastReaderWriterLock _syncDeviceToolTokens = new FastReaderWriterLock();

        private readonly List<ToolMonitor> _deviceToolMonitors = new List<ToolMonitor>();

        private readonly List<ToolMonitor> _functionToolMonitors = new List<ToolMonitor>();

        /// <summary>
        /// Pairs each tool with its Host. A pair is added before InitializeAsync and removed either
        /// when initialization fails or in DestroyToolAsync.
        /// </summary>
        private readonly List<(ITool, Host)> _hostInfos = new List<(ITool, Host)>();

        /// <summary>
        /// Instances reported by OnToolDied. An entry leaves only when DestroyToolAsync drops that
        /// tool.
        /// </summary>
        private readonly HashSet<ITool> _deadTools = new HashSet<ITool>();

        private readonly HashSet<ITool> _initializedTools = new HashSet<ITool>();

        private readonly Dictionary<Guid, IDeviceToolFactory> _deviceToolFactories = new Dictionary<Guid, IDeviceToolFactory>();

        /// <summary>
        /// Embedded device tool tokens, keyed by the guid of the function tool whose factory
        /// produced them, so all of them can be removed when that function tool is destroyed.
        /// </summary>
        private readonly MultiDictionary<Guid, ToolToken> _embeddedDeviceToolTokens = new MultiDictionary<Guid, ToolToken>();

        /// <summary>
        /// Each change replaces this with a new read-only array instead of editing it in place, so
        /// a reader holding the old reference keeps a consistent snapshot.
        /// </summary>
        private IEnumerable<ToolToken> _deviceToolTokens = Array.Empty<ToolToken>();

        private IEnumerable<ToolToken> _functionToolTokens = Array.Empty<ToolToken>();

        private readonly List<ToolToken> _excludedFunctionToolTokens = new List<ToolToken>();

        /// <summary>
        /// Used only to tag activation log lines, so the Activating and Activated entries of one
        /// call can be matched.
        /// </summary>
        private readonly Random _rnd = new Random();

        protected ToolManagerBase() : this(IsolationType.ProcessAny) { }

        protected ToolManagerBase(IsolationType defaultIsolationType)
        {
            // A Process64 default is lowered to ProcessAny on a 32-bit operating system.
            // CreateToolAsync applies the same rule to manifest overrides.
            _defaultIsolationType = defaultIsolationType == IsolationType.Process64 && !Environment.Is64BitOperatingSystem ? IsolationType.ProcessAny : defaultIsolationType;
            LastUpdate = DateTime.Now;
        }

        public event EventHandler<ToolEventArgs> FunctionToolAdded;

        public event EventHandler<ToolEventArgs> DeviceToolAdded;

        public event EventHandler<ToolEventArgs> FunctionToolInitialized;

        public event EventHandler<ToolEventArgs> DeviceToolInitialized;

        public event EventHandler<ToolEventArgs> FunctionToolRemoving;

        public event EventHandler<ToolEventArgs> DeviceToolRemoving;

        public event EventHandler<ToolManifest> ToolManifestLoaded;

        /// <summary>
        /// Returns the current snapshot without a lock. Setters swap the reference and never change
        /// an array already handed out.
        /// </summary>
        public IEnumerable<IToolToken> DeviceToolTokens => _deviceToolTokens;
        public IEnumerable<IToolToken> FunctionToolTokens => _functionToolTokens;

        /// <summary>
        /// The monitors of the device tools created so far (a copy).
        /// </summary>
        public IEnumerable<IToolMonitor> DeviceToolMonitors => _syncRoot.DoRead(() => _deviceToolMonitors.ToArray());

        /// <summary>
        /// The monitors of the function tools created so far (a copy).
        /// </summary>
        public IEnumerable<IToolMonitor> FunctionToolMonitors => _syncRoot.DoRead(() => _functionToolMonitors.ToArray());

        /// <summary>
        /// Records every function tool token whose manifest guid matches. The upgradeable read lets
        /// the loop take the write lock for each add, and calling this twice for one guid adds the
        /// same tokens again.
        /// </summary>
        public void ExcludeFunctionTool(Guid toolGuid)
        {
            _syncRoot.DoUpgradeableRead(() =>
            {
                foreach (var functionToolToken in _functionToolTokens.Where(toolToken => toolToken.Manifest.ToolGuid.Equals(toolGuid)))
                    _syncRoot.DoWrite(() => { _excludedFunctionToolTokens.Add(functionToolToken); });
            });
        }

        /// <summary>
        /// True as soon as any recorded excluded token carries this guid.
        /// </summary>
        public bool IsFunctionToolExcluded(Guid toolGuid)
        {
            return _syncRoot.DoRead(() =>
            {
                return _excludedFunctionToolTokens.Any(t => t.Manifest.ToolGuid == toolGuid);
            });
        }

        /// <summary>
        /// Gets the time of the last update of the cached data
        /// </summary>
        /// <value>The LastUpdate.</value>
        public DateTime LastUpdate { get; private set; }

        /// <summary>
        /// Raises ToolManifestLoaded once per manifest, in array order, on the calling thread.
        /// </summary>
        protected void OnToolManifestsLoaded(ToolManifest[] toolManifests)
        {
            foreach (var m in toolManifests)
                RaiseToolManifestLoaded(m);
        }

        protected void RaiseToolManifestLoaded(ToolManifest toolManifest)
        {
            ToolManifestLoaded?.Invoke(this, toolManifest);
        }

        /// <summary>
        /// The embedded tokens of initialized function tools are appended after the given tokens,
        /// so replacing the base list keeps them.
        /// </summary>
        protected void SetDeviceToolTokens(IEnumerable<ToolToken> tokens)
        {
            _syncDeviceToolTokens.DoWrite(() =>
            {
                _deviceToolTokens = new ReadOnlyCollection<ToolToken>(
                    tokens.Safe().Concat(_embeddedDeviceToolTokens.Values.SelectMany(t => t)).ToArray());
            });
        }

        /// <summary>
        /// Unlike SetDeviceToolTokens, this takes no lock and merges no embedded tokens.
        /// </summary>
        protected void SetFunctionToolTokens(IEnumerable<ToolToken> tokens)
        {
            _functionToolTokens = new ReadOnlyCollection<ToolToken>(tokens.Safe().ToArray());
        }

        /// <summary>
        /// Marks the given instances dead and raises ToolDied once per token. For example, if two
        /// instances of token A and one of token B die, two events follow, and the one for A
        /// carries both instances. Instances that are already dead, or not managed here, are
        /// skipped, so a repeated report raises nothing.
        /// </summary>
        protected void OnToolDied(object[] instances)
        {
            var hashedInstances = CollectionExtensions.ToHashSet(instances);
            MultiDictionary<IToolToken, ITool> processedTools = new MultiDictionary<IToolToken, ITool>();
            _syncDeadTools.DoUpgradeableRead(() =>
            {
                // DeviceToolMonitors and FunctionToolMonitors return copies taken under _syncRoot,
                // so the loop does not hold that lock.
                foreach (var toolMonitor in DeviceToolMonitors.Concat(FunctionToolMonitors))
                {
                    var tool = toolMonitor.Instance;
                    if (_deadTools.Contains(toolMonitor.Instance) || !hashedInstances.Contains(tool)) continue;
                    // A ToolWrapper's context is reset through ResetValid before the instance is
                    // recorded as dead.
                    if (tool is ToolWrapper toolWrapper)
                        toolWrapper.Context.ResetValid();
                    _syncDeadTools.DoWrite(() => _deadTools.Add(toolMonitor.Instance));
                    processedTools.Add(toolMonitor.Token, toolMonitor.Instance);
                }
            });
            // The events are raised after the dead-tool lock is released, so handlers run without
            // it.
            foreach (var eventData in processedTools)
                ToolHelper.RaiseToolDied(this, new ToolDiedEventArgs(eventData.Key, eventData.Value.ToArray()));
        }

        /// <summary>
        /// Update cached data and raise an event if any tokens are changed
        /// </summary>
        public void RefreshTokens()
        {
            // DoRefreshTokens lets a subclass reload its tokens. TokensRefreshed then receives one
            // array holding all device tokens followed by all function tokens.
            DoRefreshTokens();
            LastUpdate = DateTime.Now;
            TokensRefreshed?.Invoke(this, DeviceToolTokens.Concat(FunctionToolTokens).ToArray());
        }

        /// <summary>
        /// The description of the child class using this class should update the cached data in child class here
        /// </summary>
        protected virtual void DoRefreshTokens()
        {
            // The base version only stamps the time, and RefreshTokens stamps LastUpdate again
            // once this returns.
            LastUpdate = DateTime.Now;
        }

        /// <summary>
        /// Is raised if new information about Tool Tokens is available. It is raised after LastUpdated is set.
        /// </summary>
        public event EventHandler<IToolToken[]> TokensRefreshed;

        /// <summary>
        /// Stop and dispose a Tool.
        /// </summary>
        /// <param name="tool">Descendant of the ITool Interface</param>
        /// <param name="toolDisposed"></param>
        /// <returns>Task</returns>
        public async Task StopAndDisposeToolAsync(ITool tool, Action toolDisposed = null)
        {
            // Stop, dispose and destroy run strictly in that order. Dispose and the callback run
            // on a thread-pool thread, and DestroyToolAsync then removes the host and the monitor.
            await tool.StopAsync().ConfigureAwait(false);
            await Task.Run(() =>
            {
                tool.Dispose();
                toolDisposed?.Invoke();
            }).ConfigureAwait(false);
            await DestroyToolAsync(tool).ConfigureAwait(false);
        }

        /// <summary>
        /// Dispose the tool
        /// </summary>
        /// <param name="tool">ITool interface</param>
        public virtual async Task DestroyToolAsync(ITool tool)
        {
            // SingleOrDefault throws if the same instance appears twice in a list, and returns
            // null when it is absent.
            ToolMonitor deviceToolMonitor =
                _syncRoot.DoRead(() => _deviceToolMonitors.SingleOrDefault(t => t.Instance == tool));
            var hostInfo =
                _syncRoot.DoRead(() => _hostInfos.SingleOrDefault(h => h.Item1 == tool));
            // For a tool with no recorded pair, SingleOrDefault returns the default tuple, whose
            // Item2 is null. So this block runs only for pairs recorded by InitializeToolAsync.
            if (hostInfo.Item2 != null)
            {
                hostInfo.Item2.DestroyHost();
                _syncRoot.DoWrite(() => _hostInfos.Remove(hostInfo));
                if (_log.IsInfoEnabled)
                    _log.Info($"Removed host for Tool {deviceToolMonitor?.Token.Manifest.Id}");
            }

            if (deviceToolMonitor != null)
            {
                // Removing is raised while the monitor is still listed, so handlers can still find
                // it through GetToolMonitor.
                DeviceToolRemoving?.Invoke(this, new ToolEventArgs(deviceToolMonitor.InstanceGuid, deviceToolMonitor.Instance));

                _syncRoot.DoWrite(() => _deviceToolMonitors.Remove(deviceToolMonitor));
                _syncDeadTools.DoWrite(() => _deadTools.Remove(deviceToolMonitor.Instance));
                _syncInitTools.DoWrite(() => _initializedTools.Remove(deviceToolMonitor.Instance));
                // Deactivation comes last, after no table refers to the instance any more.
                await deviceToolMonitor.DeactivateAsync().ConfigureAwait(false);
            }
            else
            {
                ToolMonitor functionToolMonitor =
                    _syncRoot.DoRead(() => _functionToolMonitors.SingleOrDefault(t => t.Instance == tool));
                if (functionToolMonitor != null)
                {
                    // The function tool's guid is the key of its device tool factory and embedded
                    // tokens, which are dropped along with it.
                    var functionToolGuid = functionToolMonitor.Token.Manifest.ToolGuid;

                    FunctionToolRemoving?.Invoke(this, new ToolEventArgs(functionToolMonitor.InstanceGuid, functionToolMonitor.Instance));

                    _syncRoot.DoWrite(() => _functionToolMonitors.Remove(functionToolMonitor));
                    _syncDeviceToolTokens.DoWrite(() =>
                    {
                        if (_deviceToolFactories.TryGetValue(functionToolGuid, out var factory))
                        {
                            // Unsubscribing here stops later Refresh events from this factory from
                            // reaching the manager.
                            factory.Refresh -= OnDeviceToolFactoryRefresh;
                            _deviceToolFactories.Remove(functionToolGuid);
                        }

                        if (_embeddedDeviceToolTokens.TryGetValue(functionToolGuid,
                                out var deviceToolTokens))
                        {
                            // Except removes only this function tool's embedded tokens, and all
                            // other device tokens stay.
                            _deviceToolTokens = new ReadOnlyCollection<ToolToken>(_deviceToolTokens.Except(deviceToolTokens).ToArray());
                            _embeddedDeviceToolTokens.Remove(functionToolGuid);
                        }
                    });
                    _syncDeadTools.DoWrite(() => _deadTools.Remove(functionToolMonitor.Instance));
                    _syncInitTools.DoWrite(() => _initializedTools.Remove(functionToolMonitor.Instance));

                    await functionToolMonitor.DeactivateAsync().ConfigureAwait(false);
                }
                else
                {
                    // Reached for an instance found in neither monitor list.
                    throw new ArgumentException("Tool instance is unknown!");
                }
            }
        }

        /// <summary>
        /// Creates an instance of device tool or function tool.
        /// </summary>
        /// <param name="toolGuid">Guid of tool manifest</param>
        /// <returns>device tool or function tool</returns>
        public Task<ITool> CreateToolAsync(Guid toolGuid)
        {
            // GetToolToken searches device tokens, then function tokens. If no token exists, the
            // default isolation type is kept and CreateToolInternalAsync throws
            // ToolNotFoundException. For example, an override of "Process64" on a 32-bit OS
            // becomes ProcessAny, and a value that cannot be parsed falls back to the default.
            var toolManifest = GetToolToken(toolGuid)?.Manifest;
            var isolationType = _defaultIsolationType;
            if (toolManifest != null && toolManifest.Metadata.TryGetValue("OverrideIsolationType", out var isolationTypeModifierJson))
            {
                // When TryParse fails, isolationType is set back to _defaultIsolationType.
                if (!Enum.TryParse(isolationTypeModifierJson, out isolationType))
                    isolationType = _defaultIsolationType;
                else if (isolationType == IsolationType.Process64 && !Environment.Is64BitOperatingSystem)
                    isolationType = IsolationType.ProcessAny;
            }
            return CreateToolAsync(toolGuid, isolationType);
        }

        /// <summary>
        /// Creates an instance of device tool or function tool.
        /// </summary>
        /// <param name="toolGuid">Guid of tool manifest</param>
        /// <param name="isolationType">IsolationType Enumeration</param>
        /// <returns>device tool or function tool</returns>
        public Task<ITool> CreateToolAsync(Guid toolGuid, IsolationType isolationType)
        {
            return CreateToolInternalAsync(toolGuid, new IsolationTypeProvider(isolationType));
        }

        /// <summary>
        /// Creates an instance of device tool or function tool.
        /// </summary>
        /// <param name="toolGuid">Guid of tool manifest</param>
        /// <param name="context">IsolationContext</param>
        /// <returns>device tool or function tool</returns>
        public Task<ITool> CreateToolAsync(Guid toolGuid, IsolationContext context)
        {
            return CreateToolInternalAsync(toolGuid, new IsolationTypeProvider(context));
        }

        public async Task InitializeToolAsync(ITool tool, IEnumerable hostServices = null, Action<ITool> toolInitialized = null)
        {
            // Each call creates a new Host, so one tool initialized twice gets two hosts and two
            // pairs.
            var host = new Host(ServiceLocator ?? new ToolServiceLocator(this));
            var services = HostServiceCreatorFunc?.Invoke(host, tool);
            if (services != null)
                foreach (var hostService in services)
                    host.RegisterHostService(hostService);

            // The caller's services are registered after those from HostServiceCreatorFunc.
            if (hostServices != null)
                foreach (var service in hostServices)
                    host.RegisterHostService(service);

            // Device monitors are searched first. The result decides which Initialized event is
            // raised and whether a device tool factory is queried.
            ToolMonitor monitor = _syncRoot.DoRead(() => _deviceToolMonitors.SingleOrDefault(m => m.Instance == tool));
            var isDeviceTool = monitor != null;
            if (!isDeviceTool)
                monitor = _syncRoot.DoRead(() => _functionToolMonitors.SingleOrDefault(m => m.Instance == tool));

            // Thrown before any host is recorded, so nothing needs undoing.
            if (monitor == null)
                throw new InvalidOperationException("ToolMonitor not found!");

            // The pair is recorded before InitializeAsync, so GetToolHost and GetHostTool can
            // already resolve it while the tool initializes.
            _syncRoot.DoWrite(() => _hostInfos.Add((tool, host)));
            try
            {
                var stp = Stopwatch.StartNew();
                var toolHash = tool.GetHashCode();
                _log.InfoFormat("Initializing tool {0}", toolHash);
                // Uses the manifest's InitTimeout or else 300, passed to ApplyTimeout with no
                // cancellation token.
                var by = GetInitTimeout(monitor.Token);
                await tool.InitializeAsync(host).ApplyTimeout(by, CancellationToken.None).ConfigureAwait(false);
                RemotingHelper.SafeInvoke(() => { toolInitialized?.Invoke(tool); }, exception => true, null);
                // The tool counts as initialized only after InitializeAsync and the callback step
                // finish.
                _syncInitTools.DoWrite(() => _initializedTools.Add(tool));
                _log.InfoFormat("Initialized tool {0} in {1}ms", toolHash, stp.ElapsedMilliseconds);
            }
            catch
            {
                // On any failure, the pair is removed and the host destroyed before rethrowing.
                // The monitor stays listed.
                _syncRoot.DoWrite(() => _hostInfos.Remove((tool, host)));
                host.DestroyHost();
                throw;
            }

            // Device tools stop here, because only function tools are asked for embedded device
            // tools.
            if (isDeviceTool)
            {
                OnDeviceToolInitialized(monitor.InstanceGuid, tool);
                return;
            }

            // A function tool without this service gets no embedded tokens but still raises
            // FunctionToolInitialized.
            var deviceToolFactory = await monitor.Instance.GetServiceAsync<IDeviceToolFactory>().ConfigureAwait(false);
            if (deviceToolFactory != null)
            {
                var manifests = deviceToolFactory.GetManifests().Safe().Select(m => (ToolManifest)new MappedToolManifest(m))
                    .ToArray();
                var embeddedTokens = manifests.Select(m => new EmbeddedDeviceToolToken(deviceToolFactory, m)).ToArray();
                _syncDeviceToolTokens.DoWrite(() =>
                {
                    var toolGuid = monitor.Token.Manifest.ToolGuid;
                    foreach (var token in embeddedTokens)
                        _embeddedDeviceToolTokens.Add(toolGuid, token);
                    // Dictionary.Add throws if a factory is already recorded for this function
                    // tool guid, for example for a second instance of the same function tool.
                    _deviceToolFactories.Add(toolGuid, deviceToolFactory);
                    // Only the embedded tokens of this function tool are appended to the current
                    // list.
                    _deviceToolTokens = new ReadOnlyCollection<ToolToken>(_deviceToolTokens.Concat(embeddedTokens).ToArray());
                });
                // Subscribed only after the tokens are stored, so a refresh can find its token.
                deviceToolFactory.Refresh += OnDeviceToolFactoryRefresh;
                // ToolManifestLoaded is raised for each mapped manifest before
                // FunctionToolInitialized.
                OnToolManifestsLoaded(manifests);
            }

            OnFunctionToolInitialized(monitor.InstanceGuid, tool);
        }

        /// <summary>
        /// Replaces the manifest of the first embedded token whose guid matches, and reports only
        /// that token. The token list is copied while the read lock callbacks are in effect, and a
        /// manifest with no matching token is ignored.
        /// </summary>
        private void OnDeviceToolFactoryRefresh(object sender, EmbeddedDeviceToolManifest manifest)
        {
            var tokens = _deviceToolTokens.Synchronized(
                () => _syncDeviceToolTokens.EnterReadLock(),
                () => _syncDeviceToolTokens.ExitReadLock()).ToArray().OfType<EmbeddedDeviceToolToken>();
            foreach (var token in tokens)
            {
                if (token.Manifest.ToolGuid != manifest.ToolGuid)
                    continue;

                token.SetManifest(new MappedToolManifest(manifest));
                TokensRefreshed?.Invoke(this, new IToolToken[] { token });
                break;
            }
        }

        /// <summary>
        /// Has the tool already been initialized?
        /// </summary>
        /// <param name="tool">ITool interface</param>
        /// <returns></returns>
        public bool IsToolInitialized(ITool tool) =>
            _syncInitTools.DoRead(() => _initializedTools.Contains(tool));

        /// <summary>
        /// Returns null when no instance exists. SingleOrDefault throws if two instances of the
        /// same function tool are managed.
        /// </summary>
        public ITool GetFunctionTool(Guid toolGuid) => _syncRoot.DoRead(() => _functionToolMonitors.SingleOrDefault(m => m.Token.Manifest.ToolGuid == toolGuid)?.Instance);

        /// <summary>
        /// Gets the tool monitor of any tool (device tools and function tools)
        /// </summary>
        /// <param name="tool">instance of the tool</param>
        /// <returns></returns>
        public IToolMonitor GetToolMonitor(ITool tool) => DeviceToolMonitors.Concat(FunctionToolMonitors).SingleOrDefault(monitor => monitor.Instance == tool);

        /// <summary>
        /// Gets the instance guid of <paramref name="tool"/> (empty when this manager does not know the tool).
        /// </summary>
        public Guid GetInstanceGuid(ITool tool) => GetToolMonitor(tool)?.InstanceGuid ?? Guid.Empty;

        /// <summary>
        /// Gives the tool instance known as <paramref name="oldId"/> the instance guid <paramref name="newId"/> (e.g. the
        /// guid the loaded project keeps its data under).
        /// </summary>
        public void ChangeToolInstanceGuid(Guid oldId, Guid newId)
        {
            // Every monitor holding oldId is changed. An unknown oldId changes nothing.
            _syncRoot.DoWrite(() =>
            {
                foreach (var monitor in _deviceToolMonitors.Concat(_functionToolMonitors).Where(m => m.InstanceGuid == oldId))
                {
                    monitor.InstanceGuid = newId;
                }
            });
        }

        /// <summary>
        /// Gets the Tool Host of <paramref name="tool"/>.
        /// </summary>
        /// <param name="tool">Instance of tool</param>
        /// <returns>Tool Host of <paramref name="tool"/></returns>
        public Host GetToolHost(ITool tool) => _syncRoot.DoRead(() => _hostInfos.SingleOrDefault(h => h.Item1 == tool)).Item2;

        /// <summary>
        /// Gets the tool instance of <paramref name="host"/>.
        /// </summary>
        /// <param name="host">Tool host</param>
        /// <returns>Tool instance of <paramref name="host"/></returns>
        public ITool GetHostTool(Host host) => _syncRoot.DoRead(() => _hostInfos.SingleOrDefault(h => h.Item2 == host).Item1);

        /// <summary>
        /// Get a tool token of any tool (device tools or function tools)
        /// </summary>
        /// <param name="toolGuid"></param>
        /// <returns></returns>
        public IToolToken GetToolToken(Guid toolGuid) => _deviceToolTokens.Concat(_functionToolTokens).SingleOrDefault(deviceToolToken => deviceToolToken.Manifest.ToolGuid == toolGuid);

        /// <summary>
        /// Function monitors are searched before device monitors, and the result is null when
        /// neither list holds the tool.
        /// </summary>
        public ToolManifest GetManifest(ITool tool)
        {
            var toolManifest = FunctionToolMonitors.FirstOrDefault(m => m.Instance == tool)?.Token.Manifest;
            if (toolManifest == null)
            {
                var deviceToolMonitor = DeviceToolMonitors.FirstOrDefault(m => m.Instance == tool);
                if (deviceToolMonitor == null)
                    return null;
                toolManifest = deviceToolMonitor.Token.Manifest;
            }

            return toolManifest;
        }

        /// <summary>
        /// For example, InitTimeout "60" gives 60, while "abc" or a missing key gives 300.
        /// double.TryParse uses the current culture, so a value such as "1.5" may fail to parse
        /// where the decimal separator is a comma.
        /// </summary>
        private double GetInitTimeout(IToolToken token)
        {
            if (token != null && token.Manifest.Metadata.TryGetValue(InitTimeoutKey, out var _timeout))
            {
                if (double.TryParse(_timeout, out var timeout))
                    return timeout;
            }

            return 300d;
        }

        #region IDisposable Support

        /// <summary>
        /// Disposing the Tool Manager
        /// </summary>
        public void Dispose()
        {
            // Tells the virtual Dispose to release managed state, and stops finalization of this
            // object.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Throws ToolCompatibilityException before any monitor exists when ToolHelper reports an
        /// incompatibility note. Otherwise it creates a monitor with the given instance guid and
        /// activates it.
        /// </summary>
        private async Task<ToolMonitor> ActivateToolAsync(ToolToken token, Guid instanceGuid, IsolationTypeProvider isolationTypeProvider)
        {
            var incompatibilityNote = ToolHelper.GetIncompatibilityNote(token);
            if (incompatibilityNote != null)
                throw new ToolCompatibilityException(incompatibilityNote);

            var monitor = token.CreateToolMonitor();
            monitor.InstanceGuid = instanceGuid;
            var inst = _rnd.Next();
            ITool instance;
            if (isolationTypeProvider.IsolationType.HasValue)
            {
                var isolationType = isolationTypeProvider.IsolationType.Value;
                _log.InfoFormat("Activating tool: {0}, {1}, {2}", inst, token.Manifest.ToolGuid, isolationType);
                instance = await monitor.ActivateAsync(isolationType).ConfigureAwait(false);
                _log.InfoFormat("Activated tool: {0}, {1}, {2}", inst, token.Manifest.ToolGuid, isolationType);
            }
            else
            {
                _log.InfoFormat("Activating tool: {0}, {1}, [existing isolation context]", inst, token.Manifest.ToolGuid);
                instance = await monitor.ActivateAsync(isolationTypeProvider.Context).ConfigureAwait(false);
                _log.InfoFormat("Activated tool: {0}, {1}, [existing isolation context]", inst, token.Manifest.ToolGuid);
            }
            // A ToolWrapper's context receives the manifest of the token it was activated from.
            if (instance is ToolWrapper toolWrapper)
                toolWrapper.Context.Manifest = token.Manifest;
            return monitor;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Blocks until every device monitor and then every function monitor is
                // deactivated. The monitors themselves stay in their lists.
                DeactivateToolsAsync().WaitEx();
            }
        }

        private async Task DeactivateToolsAsync()
        {
            // The monitors in each group are deactivated concurrently, and the device group
            // finishes before the function group starts. The casts hold because both lists store
            // ToolMonitor.
            await Task.WhenAll(DeviceToolMonitors.Select(monitor => ((ToolMonitor)monitor).DeactivateAsync())).ConfigureAwait(false);
            await Task.WhenAll(FunctionToolMonitors.Select(monitor => ((ToolMonitor)monitor).DeactivateAsync())).ConfigureAwait(false);
        }
        #endregion

        /// <summary>
        /// These four virtual methods let a subclass act around, or instead of, raising the
        /// matching event. None of them takes a lock.
        /// </summary>
        protected virtual void OnFunctionToolAdded(Guid guid, ITool toolInstance)
        {
            FunctionToolAdded?.Invoke(this, new ToolEventArgs(guid, toolInstance));
        }

        protected virtual void OnDeviceToolAdded(Guid guid, ITool toolInstance)
        {
            DeviceToolAdded?.Invoke(this, new ToolEventArgs(guid, toolInstance));
        }

        protected virtual void OnFunctionToolInitialized(Guid guid, ITool toolInstance)
        {
            FunctionToolInitialized?.Invoke(this, new ToolEventArgs(guid, toolInstance));
        }

        protected virtual void OnDeviceToolInitialized(Guid guid, ITool toolInstance)
        {
            DeviceToolInitialized?.Invoke(this, new ToolEventArgs(guid, toolInstance));
        }

        /// <summary>
        /// Device tokens take precedence over a function token with the same guid, and every call
        /// gets a fresh instance guid. A guid listed twice within one token list makes
        /// SingleOrDefault throw.
        /// </summary>
        private async Task<ITool> CreateToolInternalAsync(Guid toolGuid, IsolationTypeProvider isolationTypeProvider)
        {
            var instanceGuid = Guid.NewGuid();
            ToolMonitor monitor = null;
            var deviceToolToken = _deviceToolTokens.SingleOrDefault(t => t.Manifest.ToolGuid == toolGuid);
            if (deviceToolToken != null)
                monitor = await ActivateToolAsync(deviceToolToken, instanceGuid, isolationTypeProvider).ConfigureAwait(false);
            else
            {
                var functionToolToken = _functionToolTokens.SingleOrDefault(t => t.Manifest.ToolGuid == toolGuid);
                if (functionToolToken != null)
                    monitor = await ActivateToolAsync(functionToolToken, instanceGuid, isolationTypeProvider).ConfigureAwait(false);
            }
            var instance = monitor?.Instance;
            // Reached when no token matches or activation yields no instance. In that case no
            // monitor is recorded.
            if (instance == null)
                throw new ToolNotFoundException($"Tool with given the tool guid {toolGuid} is not available.");
            // The monitor is recorded only after activation succeeds, and the Added event then
            // fires outside the lock.
            if (deviceToolToken != null)
            {
                _syncRoot.DoWrite(() => _deviceToolMonitors.Add(monitor));
                OnDeviceToolAdded(instanceGuid, instance);
            }
            else
            {
                _syncRoot.DoWrite(() => _functionToolMonitors.Add(monitor));
                OnFunctionToolAdded(instanceGuid, instance);
            }
            return instance;
        }
    }
}
