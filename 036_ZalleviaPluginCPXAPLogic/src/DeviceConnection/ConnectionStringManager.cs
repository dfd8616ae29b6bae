/*
 * Keeps the local device connection service's connection string in step with the current operating
 * mode. In AP slave mode the string is rebuilt from the AP master's connection service value, plus
 * parameters for read-only state, address visibility and an address or address range taken from
 * the engineering components. That rebuild reruns when the master component changes, when the
 * master's connection string changes, and when an AP-in connector's technical address changes. In
 * AP master mode the string is rewritten from its own name, type, value and parameters, and the
 * write is skipped when nothing differs. Initialize must be called once to apply the current mode
 * and subscribe, and handlers are detached around each write so the write does not call back into
 * the update.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using static Zallevia.Commissioning.PlugIn.ComponentData.Shared.Connector;
using Zallevia.ComponentData.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Connection;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.ToolSuite.SDK.Threading;
using IComponent = Zallevia.ComponentData.Contract.IComponent;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Logic.DeviceConnection
{
    public class ConnectionStringManager
        : DisposableBase, IConnectionStringManager
    {
        /// <summary>
        /// The messenger may be null, since every use of it goes through a null-conditional call
        /// and messaging is then skipped. Service provider, AP master manager, configuration
        /// manager, component manager and connection service manager throw ArgumentNullException
        /// when null.
        /// </summary>
        public ConnectionStringManager
        (
            ILazyRequest<IMessenger> messenger,
            ILazyRequest<IOperatingModeManager> operatingModeManager,
            ILazyRequest<IServiceProvider> serviceProvider,
            ILazyRequest<IApMasterComponentManager> apMasterManager,
            ILazyRequest<IDeviceComponentConfigurationManager> deviceConfigurationManager,
            ILazyRequest<IComponentManager> componentManager,
            ILazyRequest<DeviceConnectionServiceManager> deviceConnectionServiceManager
        )
        {
            _messenger = messenger;
            _operatingModeManager = operatingModeManager;

            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _apMasterManager = apMasterManager ?? throw new ArgumentNullException(nameof(apMasterManager));
            _deviceConfigurationManager = deviceConfigurationManager ?? throw new ArgumentNullException(nameof(deviceConfigurationManager));
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            _deviceConnectionServiceManager = deviceConnectionServiceManager ?? throw new ArgumentNullException(nameof(deviceConnectionServiceManager));

            _slaveEngineeringComponentParameterSets = new Dictionary<Guid, IParameterSet>();
        }

        /// <summary>
        /// Runs once, because later calls return at once. The current mode is applied before any
        /// handler is attached, with the enum's default value passed as the previous mode, so the
        /// setup for the current mode runs as if that mode were being entered.
        /// </summary>
        public void Initialize()
        {
            if (_isInitialized) return;

            OnOperatingModeChanged(default, _operatingModeManager.Value.Mode);

            _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged += OnDeviceConnectionServicePropertyChanged;
            _messenger?.Value.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            _isInitialized = true;
        }

        /// <summary>
        /// Created on first use and cached; stays null while Logging, or its Value, is null.
        /// </summary>
        private ILogAdapter Logger => _logger ??= Logging?.Value.GetLogger(GetType().ToString());

        public ILazyRequest<ILogging> Logging { get; set; }

        #region Slave

        /// <summary>
        /// Deregisters first so that entering slave mode again does not attach the same handlers
        /// twice.
        /// </summary>
        private void RegisterSlaveModeEvents()
        {
            DeregisterSlaveModeEvents();

            _messenger?.Value.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
            _deviceConfigurationManager.Value.DeviceAdded += DeviceConfigurationManagerOnDeviceAdded;
            _deviceConfigurationManager.Value.DeviceRemoved += DeviceConfigurationManagerOnDeviceRemoved;

            RegisterEngineeringComponentsParameterSetChanges();
        }

        private void DeregisterSlaveModeEvents()
        {
            _messenger?.Value.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
            _deviceConfigurationManager.Value.DeviceAdded -= DeviceConfigurationManagerOnDeviceAdded;
            _deviceConfigurationManager.Value.DeviceRemoved -= DeviceConfigurationManagerOnDeviceRemoved;

            DeregisterEngineeringComponentsParameterSetChanges();
        }

        #region Device Configuration

        /// <summary>
        /// Rescans all engineering components rather than only the added one; components already
        /// tracked are skipped by the dictionary check in RegisterForApAddressChanges.
        /// </summary>
        private void DeviceConfigurationManagerOnDeviceAdded(IEngineeringComponent engComponent, IApDevice device)
        {
            RegisterEngineeringComponentsParameterSetChanges();
        }

        /// <summary>
        /// Only the removed component's handler is dropped; an id that was never tracked is
        /// ignored.
        /// </summary>
        private void DeviceConfigurationManagerOnDeviceRemoved(IEngineeringComponent engComponent, IApDevice device)
        {
            DeregisterFromApAddressChanges(engComponent.Id);
        }

        #region Register/Deregister EngineeringComponent ParameterSet

        /// <summary>
        /// Walks the component's current engineering components, so components added later are
        /// picked up only by a further scan.
        /// </summary>
        private void RegisterEngineeringComponentsParameterSetChanges()
        {
            foreach (var engComp in _componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items)
            {
                RegisterForApAddressChanges(engComp);
            }
        }

        private void DeregisterEngineeringComponentsParameterSetChanges()
        {
            foreach (var engComp in _componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items)
            {
                DeregisterFromApAddressChanges(engComp.Id);
            }
        }

        /// <summary>
        /// The dictionary keeps at most one handler per component id. A component with no AP-in
        /// connector, or no parameter set on it, is skipped and not recorded, so a later scan tries
        /// it again. A component already recorded keeps its cached parameter set even if its
        /// connector has since changed.
        /// </summary>
        private void RegisterForApAddressChanges(IEngineeringComponent engComp)
        {
            var engCompId = engComp.Id;

            if (!_slaveEngineeringComponentParameterSets.TryGetValue(engCompId, out var parameterSet))
            {
                parameterSet = engComp.GetApInConnector()?.ParameterSet;
                if (parameterSet is null)
                    return;

                _slaveEngineeringComponentParameterSets.Add(engCompId, parameterSet);

                parameterSet.ParametersChanged.AddHandler(OnApInConnectorParametersChanged);
            }
        }

        private void DeregisterFromApAddressChanges(Guid engCompId)
        {
            if (_slaveEngineeringComponentParameterSets.TryGetValue(engCompId, out var parameterSet))
            {
                parameterSet.ParametersChanged.RemoveHandler(OnApInConnectorParametersChanged);
                _slaveEngineeringComponentParameterSets.Remove(engCompId);
            }
        }

        #endregion
        #endregion

        /// <summary>
        /// The array holds the names of the changed parameters; only a change of TechAddress while
        /// in AP slave mode triggers a rebuild.
        /// </summary>
        private void OnApInConnectorParametersChanged(object sender, string[] e)
        {
            if (e.Contains(ParameterName.TechAddress))
            {
                if (_operatingModeManager.Value.Mode != OperatingMode.APSlave)
                    return;

                UpdateApSlaveConnectionString();
            }
        }

        #endregion

        #region AP Master Connection Service

        /// <summary>
        /// Unwraps the components from the message; either the old or the new data may be null.
        /// </summary>
        private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
        {
            OnApMasterChanged(args.OldData?.Component, args.Data?.Component);
        }

        /// <summary>
        /// The subscription to the previous master is always dropped and the field cleared, even
        /// outside slave mode, so RegisterApMasterComponentEvents finds it null. With no new master
        /// the rebuild still runs, and the slave string then gets an empty value.
        /// </summary>
        private void OnApMasterChanged(IComponent old, IComponent @new)
        {
            DeregisterApMasterComponentEvents();
            _apMasterDeviceConnectionService = null;

            if (_operatingModeManager.Value.Mode == OperatingMode.APSlave)
            {
                if (@new != null)
                {
                    RegisterApMasterComponentEvents(@new.Id);
                }

                UpdateApSlaveConnectionString();
            }
        }

        /// <summary>
        /// Precondition: no master service is held, which OnApMasterChanged ensures by clearing the
        /// field first. The service is resolved synchronously by blocking on ResultEx and must
        /// implement IDeviceConnectionService3, otherwise an exception is thrown. Removing before
        /// adding leaves exactly one subscription.
        /// </summary>
        private void RegisterApMasterComponentEvents(Guid apMasterComponentId)
        {
            if (_apMasterDeviceConnectionService is not null)
            {
                throw new Exception("Internal implementation fault.");
            }

            _apMasterDeviceConnectionService = _serviceProvider.Value.GetServiceAsync<IDeviceConnectionService>(apMasterComponentId).ResultEx() as IDeviceConnectionService3;
            if (_apMasterDeviceConnectionService is null)
                throw new Exception($"AP master component needs to provide {nameof(IDeviceConnectionService3)}");

            lock (_apMasterDeviceConnectionServicePropertyChangedLock)
            {
                _apMasterDeviceConnectionService.PropertyChanged -= ApMasterDeviceConnectionServiceOnPropertyChanged;
                _apMasterDeviceConnectionService.PropertyChanged += ApMasterDeviceConnectionServiceOnPropertyChanged;
            }
        }

        /// <summary>
        /// Only ConnectionString changes matter. Throws when fired outside slave mode, which
        /// depends on OnOperatingModeChanged detaching this handler when slave mode is left.
        /// </summary>
        private void ApMasterDeviceConnectionServiceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDeviceConnectionService.ConnectionString))
            {
                if (_operatingModeManager.Value.Mode != OperatingMode.APSlave)
                {
                    throw new Exception("Internal implementation fault.");
                }

                UpdateApSlaveConnectionString();
            }
        }

        /// <summary>
        /// Only unsubscribes; the field stays set until OnApMasterChanged clears it.
        /// </summary>
        private void DeregisterApMasterComponentEvents()
        {
            if (_apMasterDeviceConnectionService is not null)
            {
                lock (_apMasterDeviceConnectionServicePropertyChangedLock)
                {
                    _apMasterDeviceConnectionService.PropertyChanged -= ApMasterDeviceConnectionServiceOnPropertyChanged;
                }
            }
        }

        #endregion

        #region DeviceConnectionService Master

        /// <summary>
        /// Builds a copy of the current string with the same name, type, value and parameters,
        /// except that an empty parameter list is passed as null. When IsEqualTo reports no
        /// difference nothing is written, which also stops a PropertyChanged loop.
        /// </summary>
        private void UpdateApMasterConnectionString()
        {
            var oldConnection = _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString;

            var newParameters = new List<KeyValuePair<string, string>>();
            if (oldConnection.Parameters is not null)
                newParameters.AddRange(oldConnection.Parameters);

            if (newParameters.Count == 0)
                newParameters = null;

            var newConnectionString = new ConnectionString(oldConnection.Name, oldConnection.Type, oldConnection.Value, newParameters?.ToArray());

            if (newConnectionString.IsEqualTo(oldConnection))
            {
                return;
            }

            SetApMasterConnectionString(newConnectionString);
        }

        /// <summary>
        /// The own handler is detached during the write so the PropertyChanged raised by the setter
        /// does not call UpdateApMasterConnectionString again.
        /// </summary>
        private void SetApMasterConnectionString(ConnectionString connectionString)
        {
            _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged -= OnDeviceConnectionServicePropertyChanged;

            _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString = connectionString;

            _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged += OnDeviceConnectionServicePropertyChanged;
        }

        #endregion

        #region DeviceConnectionService Slave

        /// <summary>
        /// Example with a master component, a resolved master service in a defined state with value
        /// "X", and two engineering components at AP addresses 3 and 7: the parameters become
        /// AdditionalAddress="3..7", IsReadonly="True", ShowAddress="True" and the value becomes
        /// "X". With no master component the value is "" and the parameters are IsReadonly="True",
        /// ShowAddress="False".
        /// </summary>
        private void UpdateApSlaveConnectionString()
        {
            var oldConnection = _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString;

            var newParameters = new List<KeyValuePair<string, string>>();

            var hasApMasterEngineeringComponent = _apMasterManager.Value.ApMasterEngineeringComponent?.Component is not null;
            var apMasterConnectionString = "";
            // The address parameter and the master's value are used only when both the master
            // component and its resolved service exist.
            if (hasApMasterEngineeringComponent && _apMasterDeviceConnectionService is not null)
            {
                // The Any() check matters because an empty list would reach Min() on an empty
                // collection in the helper, which throws InvalidOperationException.
                if (_componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.Any() &&
                    TryGetConnectionDashboardAdditionalAddress(_componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList(), out var additionalAddress))
                {
                    KeyValuePair<string, string> addresses = new(ConnectionStringParameterName_AdditionalAddress, additionalAddress);
                    newParameters.Add(addresses);
                }

                apMasterConnectionString = _apMasterDeviceConnectionService.ConnectionString.Value;
            }

            // && binds tighter than ||, so the string is read-only when there is no master
            // component, or when the master service exists and its State2 is not Undefined. A
            // master component whose service is not yet resolved leaves the string editable.
            if (!hasApMasterEngineeringComponent || _apMasterDeviceConnectionService is not null && _apMasterDeviceConnectionService.State2 != ConnectionState2.Undefined)
            {
                newParameters.Add(IsReadonlyParameter);
            }

            // ShowAddress is "True" or "False" from bool formatting, depending on whether the
            // master supplied a non-blank value.
            var showAddress = !string.IsNullOrWhiteSpace(apMasterConnectionString);
            newParameters.Add(new KeyValuePair<string, string>(ConnectionStringParameterName_ShowAddress, $"{showAddress}"));

            // Name and type are kept from the local string; only the value and parameters come
            // from the slave derivation.
            ConnectionString newConnectionString = new(oldConnection.Name, oldConnection.Type, apMasterConnectionString, newParameters.ToArray());

            if (newConnectionString.IsEqualTo(oldConnection))
            {
                return;
            }

            // Both handlers are detached around the write so neither PropertyChanged event
            // triggers another rebuild. The same lock is used by RegisterApMasterComponentEvents
            // and DeregisterApMasterComponentEvents, so changes to the master subscription cannot
            // interleave with this detach, write and reattach sequence.
            lock (_apMasterDeviceConnectionServicePropertyChangedLock)
            {
                if (_apMasterDeviceConnectionService is not null)
                {
                    _apMasterDeviceConnectionService.PropertyChanged -= ApMasterDeviceConnectionServiceOnPropertyChanged;
                }

                _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged -= OnDeviceConnectionServicePropertyChanged;

                _deviceConnectionServiceManager.Value.DeviceConnectionService.ConnectionString = newConnectionString;

                _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged += OnDeviceConnectionServicePropertyChanged;

                if (_apMasterDeviceConnectionService is not null)
                {
                    _apMasterDeviceConnectionService.PropertyChanged += ApMasterDeviceConnectionServiceOnPropertyChanged;
                }
            }
        }

        #endregion

        #region DeviceConnectionService Events

        /// <summary>
        /// Reacts when the local string is set from elsewhere: in slave mode the derived string is
        /// imposed again, and in master mode it is normalized. Other modes are ignored.
        /// </summary>
        private void OnDeviceConnectionServicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IDeviceConnectionService.ConnectionString))
            {
                if (_operatingModeManager.Value.Mode == OperatingMode.APSlave)
                {
                    UpdateApSlaveConnectionString();
                }
                else if (_operatingModeManager.Value.Mode == OperatingMode.APMaster)
                {
                    UpdateApMasterConnectionString();
                }
            }
        }

        #region Helpers

        /// <summary>
        /// A single component yields its address as is, for example "5". Several components yield
        /// "min..max", so addresses 4, 2 and 9 give "2..9". If any component is null or has no AP
        /// address the method returns false and no AdditionalAddress parameter is added.
        /// </summary>
        private static bool TryGetConnectionDashboardAdditionalAddress(
            IReadOnlyList<IEngineeringComponent> engineeringComponents,
            out string additionalAddress)
        {
            additionalAddress = null;

            if (engineeringComponents.Count == 1)
            {
                if (engineeringComponents[0] is null || !engineeringComponents[0].ExportData().TryGetApAddress(out var apAddress))
                    return false;

                additionalAddress = $"{apAddress}";
                return true;
            }

            var apAddresses = new List<ushort>();
            foreach (var engineeringComponent in engineeringComponents)
            {
                if (engineeringComponent is null || !engineeringComponent.ExportData().TryGetApAddress(out var apAddress))
                    return false;

                apAddresses.Add(apAddress.Value);
            }

            additionalAddress = $"{apAddresses.Min()}..{apAddresses.Max()}";
            return true;
        }

        #endregion

        #endregion

        /// <summary>
        /// Unwraps the old and new modes from the message.
        /// </summary>
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            OnOperatingModeChanged(args.OldData, args.Data);
        }

        /// <summary>
        /// Leaving slave mode detaches the slave handlers and the master subscription. Entering
        /// slave mode first attaches the current master and rebuilds the string through
        /// OnApMasterChanged with no old component, then registers the slave handlers. Entering
        /// master mode normalizes the string. Any other mode only gets the detaching step, and only
        /// when it follows slave mode.
        /// </summary>
        private void OnOperatingModeChanged(OperatingMode old, OperatingMode @new)
        {
            if (old == OperatingMode.APSlave && @new != OperatingMode.APSlave)
            {
                DeregisterSlaveModeEvents();
                DeregisterApMasterComponentEvents();
            }

            if (@new == OperatingMode.APSlave)
            {
                OnApMasterChanged(null, _apMasterManager.Value.ApMasterEngineeringComponent?.Component);
                RegisterSlaveModeEvents();
            }
            else if (@new == OperatingMode.APMaster)
            {
                UpdateApMasterConnectionString();
            }
        }

        #region IDispose

        /// <summary>
        /// Runs the base cleanup first, then detaches the parameter-set, device-configuration,
        /// messenger and local service handlers this class attached.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            DeregisterEngineeringComponentsParameterSetChanges();
            DeregisterSlaveModeEvents();

            _deviceConnectionServiceManager.Value.DeviceConnectionService.PropertyChanged -= OnDeviceConnectionServicePropertyChanged;

            _messenger?.Value.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
        }

        #endregion

        public IMessenger Messenger { get; set; }

        /// <summary>
        /// Keys of the parameters written into the slave connection string.
        /// </summary>
        private const string ConnectionStringParameterName_IsReadonly = "IsReadonly";
        private const string ConnectionStringParameterName_ShowAddress = "ShowAddress";
        private const string ConnectionStringParameterName_AdditionalAddress = "AdditionalAddress";

        #region Fields

        private readonly ILazyRequest<IApMasterComponentManager> _apMasterManager;
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IDeviceComponentConfigurationManager> _deviceConfigurationManager;
        private readonly ILazyRequest<DeviceConnectionServiceManager> _deviceConnectionServiceManager;
        private readonly ILazyRequest<IMessenger> _messenger;

        private readonly ILazyRequest<IOperatingModeManager> _operatingModeManager;
        private readonly ILazyRequest<IServiceProvider> _serviceProvider;

        /// <summary>
        /// Maps an engineering component id to the AP-in connector parameter set whose
        /// ParametersChanged this class subscribed to, so the handler can be removed later.
        /// </summary>
        private readonly IDictionary<Guid, IParameterSet> _slaveEngineeringComponentParameterSets;
        /// <summary>
        /// Serializes changes to the master service subscription with the slave string write.
        /// </summary>
        private readonly object _apMasterDeviceConnectionServicePropertyChangedLock = new object();
        /// <summary>
        /// Set by RegisterApMasterComponentEvents and cleared by OnApMasterChanged.
        /// </summary>
        private IDeviceConnectionService3 _apMasterDeviceConnectionService;
        private bool _isInitialized;
        private ILogAdapter _logger;
        /// <summary>
        /// Shared "IsReadonly"="True" pair added when the slave string is locked.
        /// </summary>
        private static readonly KeyValuePair<string, string> IsReadonlyParameter = new KeyValuePair<string, string>(ConnectionStringParameterName_IsReadonly, $"{true}");

        #endregion
    }
}
