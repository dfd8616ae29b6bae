/*
 * Gathers EtherCAT startup parameters from the AP master component and every component on its AP
 * network, numbers them, and sends them as one write request for the CODESYS EtherCAT slave device
 * object. Each component exports its data through its IDataSerializer service, and the bytes are
 * read back with a BinaryFormatter limited to a short list of types. A run starts either on a bus
 * interface notification or on a trigger message, and both hooks exist only while the operating
 * mode is APSlave and an EC master is present. Operating mode and EC master change messages add
 * and remove these hooks, and disposal removes them all.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Export.CodesysEtherCatStartupParameterization;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.ToolSuite.SDK.Threading;
using IServiceProvider = Zallevia.Plugin.CPX_AP.Interfaces.Common.IServiceProvider;

namespace Zallevia.Plugin.CPX_AP.Logic.EtherCat
{
    /// <summary>
    /// Must have Initialize called before it reacts to anything; until then no message handler is
    /// registered.
    /// </summary>
    public class CodesysEtherCatStartupParameterizationManager : DisposableBase, ICodesysEtherCatStartupParameterizationManager
    {
        /// <summary>
        /// Unlike the other dependencies this one is not null-checked, so every use goes through
        /// the null-conditional operator and messaging is silently skipped when it is absent.
        /// </summary>
        private readonly ILazyRequest<Commissioning.Common.Interfaces.Messenger.IMessenger> _messenger;
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IServiceProvider> _serviceProvider;
        private readonly ILazyRequest<IApMasterComponentManager> _apMasterManager;
        private readonly ILazyRequest<IEcMasterManager> _ecMasterManager;
        private readonly ILazyRequest<IOperatingModeManager> _operatingModeManager;
        /// <summary>
        /// Created on first use of Logger; stays null while Logging is unset.
        /// </summary>
        private ILogAdapter _logger;
        private bool _isInitialized;
        /// <summary>
        /// True only after RegisterEvents got past the EC master check and attached the
        /// notification and trigger handlers; UnregisterEvents does nothing while it is false.
        /// </summary>
        private bool _areEventsRegistered;

        public CodesysEtherCatStartupParameterizationManager(ILazyRequest<Commissioning.Common.Interfaces.Messenger.IMessenger> messenger,
            ILazyRequest<IComponentManager> componentManager, ILazyRequest<IServiceProvider> serviceProvider,
            ILazyRequest<IApMasterComponentManager> apMasterManager, ILazyRequest<IEcMasterManager> ecMasterManager,
            ILazyRequest<IOperatingModeManager> operatingModeManager)
        {
            _messenger = messenger;
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _apMasterManager = apMasterManager ?? throw new ArgumentNullException(nameof(apMasterManager));
            _ecMasterManager = ecMasterManager ?? throw new ArgumentNullException(nameof(ecMasterManager));
            _operatingModeManager = operatingModeManager ?? throw new ArgumentNullException(nameof(operatingModeManager));
        }

        /// <summary>
        /// Idempotent: a second call returns true at once without registering the operating mode
        /// handler again. It always returns true.
        /// </summary>
        public bool Initialize()
        {
            if (_isInitialized)
            {
                return true;
            }

            // The operating mode handler is registered for the object's whole life so that later
            // switches into or out of APSlave can attach or detach the other hooks.
            _messenger?.Value.Register<DataChangedMessageArgs<OperatingMode>>(Interfaces.Messenger.MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            // Covers the case where the mode was already APSlave before this manager started, when
            // no change message would arrive.
            if (_operatingModeManager.Value.Mode == OperatingMode.APSlave)
            {
                RegisterEvents();
            }

            _isInitialized = true;
            return true;
        }

        /// <summary>
        /// Returns null when Logging is unset, which is why every log call uses the
        /// null-conditional operator.
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));
        public ILazyRequest<ILogging> Logging { get; set; }

        /// <summary>
        /// Runs again on every mode or EC master change, so each subscription is removed before it
        /// is added to keep exactly one copy of each handler.
        /// </summary>
        private void RegisterEvents()
        {
            if (_operatingModeManager.Value.Mode != OperatingMode.APSlave)
            {
                return;
            }

            // This handler is attached before the master check so that a master connected later
            // still leads back here through OnEcMasterChanged.
            _messenger?.Value.Deregister<DataChangedMessageArgs<IComponent>>(Interfaces.Messenger.MessageTypes.EcMasterChanged, OnEcMasterChanged);
            _messenger?.Value.Register<DataChangedMessageArgs<IComponent>>(Interfaces.Messenger.MessageTypes.EcMasterChanged, OnEcMasterChanged);

            // Without an EC master the flag stays false, and the bus interface and trigger hooks
            // are not attached.
            if (!IsConnectedToEcMaster())
            {
                return;
            }

            var apMasterComponent = _apMasterManager.Value.ApMasterEngineeringComponent.Component;

            var ecBusInterfaceComponent = apMasterComponent.GetEcBusInterfaceComponent();

            // Removing first makes repeated calls harmless when the handler is already attached.
            ecBusInterfaceComponent.Notify.RemoveHandler(OnEcSlaveNotification);
            ecBusInterfaceComponent.Notify.AddHandler(OnEcSlaveNotification);

            _messenger?.Value.Deregister(Interfaces.Messenger.MessageTypes.TriggerCodesysEtherCatStartupParameterization, OnTriggerCodesysEtherCatStartupParameterization);
            _messenger?.Value.Register(Interfaces.Messenger.MessageTypes.TriggerCodesysEtherCatStartupParameterization, OnTriggerCodesysEtherCatStartupParameterization);
            _areEventsRegistered = true;
        }

        /// <summary>
        /// Blocks the messenger's calling thread until the whole export and send have finished.
        /// </summary>
        private void OnTriggerCodesysEtherCatStartupParameterization(object sender, Commissioning.Common.Interfaces.Messenger.IMessageArgs messageArgs)
        {
            ExecuteCodesysEtherCatStartupParameterization().Wait();
        }

        /// <summary>
        /// Leaves the EcMasterChanged subscription in place, so a master appearing again can still
        /// re-register the other hooks.
        /// </summary>
        private void UnregisterEvents()
        {
            if (!_areEventsRegistered)
            {
                return;
            }

            var apMasterComponent = _apMasterManager.Value.ApMasterEngineeringComponent.Component;
            var ecBusInterfaceComponent = apMasterComponent.GetEcBusInterfaceComponent();

            ecBusInterfaceComponent.Notify.RemoveHandler(OnEcSlaveNotification);

            _messenger?.Value.Deregister(Interfaces.Messenger.MessageTypes.TriggerCodesysEtherCatStartupParameterization,
                OnTriggerCodesysEtherCatStartupParameterization);
            _areEventsRegistered = false;
        }

        /// <summary>
        /// Reacts only to notifications whose parameters hold the WriteCodesysStartUpParameters
        /// request. It adds the success result after the run returns; if the run throws, the
        /// exception propagates from Wait and no result is added.
        /// </summary>
        private void OnEcSlaveNotification(object sender, INotifyEventArgs e)
        {
            if (e.Parameters.Contains(Commissioning.PlugIn.ComponentData.Shared.EngineeringComponent.Notification.Request
                    .WriteCodesysStartUpParameters))
            {
                ExecuteCodesysEtherCatStartupParameterization().Wait();
                e.AddResult(Commissioning.PlugIn.ComponentData.Shared.EngineeringComponent.Notification.Result
                    .WriteCodesysStartUpParameters_Successful);
            }
        }

        /// <summary>
        /// Returns null when the component lacks the serializer service or the required format, or
        /// when cancellation is seen after serializing. A deserialization failure instead returns
        /// an empty export, which is kept by the caller but contributes no parameters.
        /// </summary>
        private async Task<EcStartupParameterDataExport> GetEtherCatStartupParameterDataExport(IComponent component, CancellationToken cancellationToken = default)
        {
            // The descriptor names the binary .NET format and the export type, and the component
            // must report through CanSerialize that it supports that format.
            var ecStartupParamDataSd = new SerializationDescriptor("binary, .NET binary serialization", nameof(EcStartupParameterDataExport));

            var dataSerializer = await _serviceProvider.Value.GetServiceAsync<IDataSerializer>(component.Id);
            if (dataSerializer == null)
            {
                var message1 = $"Component: {component.Name} (id: {component.Id}) does not implement {nameof(IDataSerializer)} service. Skipping component.";
                Logger?.Error(message1);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
                {
                });
                return null;
            }

            if (!dataSerializer.CanSerialize(ecStartupParamDataSd))
            {
                var message2 = $"Component: {component.Name} (id: {component.Id}) does not support serialization needed for CODESYS EtherCAT startup parametrization export. Skipping component.";
                Logger?.Error(message2);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() =>
                {
                });
                return null;
            }

            using (var ms = new MemoryStream())
            {
                // The component writes its export into the memory stream, which is then read back
                // from position zero.
                await dataSerializer.SerializeAsync(ms, ecStartupParamDataSd, progress: null, cancellationToken);

                if (cancellationToken.IsCancellationRequested)
                {
                    return null;
                }

                try
                {
                    var bf = new BinaryFormatter
                    {
                        Binder = new CustomBinder()
                    };
                    ms.Position = 0;
                    // The binder rejects any type not on its list, and the resulting
                    // SerializationException lands in the catch below.
                    return (EcStartupParameterDataExport) bf.Deserialize(ms);
                }
                catch (Exception ex)
                {
                    Logger?.Error("Exception deserializing EcStartupParameterDataExport", ex);
                    // Substitutes an empty export so the failure is logged but does not stop the
                    // other components.
                    return new EcStartupParameterDataExport();
                }
            }
        }

        /// <summary>
        /// Looks for the first EtherCAT-in connector of the given data and reads its CODESYS device
        /// object id parameter as a Guid; returns false, leaving Guid.Empty, if either is missing.
        /// </summary>
        private bool TryGetEcSlaveDeviceObjectId(EngineeringComponentData ecBusInterface, out Guid ecSlaveDeviceObjectId)
        {
            ecSlaveDeviceObjectId = Guid.Empty;

            var connector = ecBusInterface.Connectors.FirstOrDefault(x =>
                x.Role == ConnectorRole.ECIn &&
                x.ConnectionType == Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes
                    .EtherCatConnectionTypeId);

            if (connector == null)
            {
                return false;
            }

            if (!connector.ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName
                .CoDeSys.DeviceObjectId, out ecSlaveDeviceObjectId))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Flow: check that the AP master is an EC slave and find its device object id, collect the
        /// exports, number them, flatten all parameter objects, and send them in one message. It
        /// throws on either failed check and sends nothing when no parameters were found.
        /// </summary>
        public async Task ExecuteCodesysEtherCatStartupParameterization(CancellationToken ct = default)
        {
            await TaskContext.ToThreadPool();

            var apMaster = _componentManager.Value.ComponentDataService.Component;
            var apMasterEngineeringComponentData = apMaster.GetApMasterEngineeringComponent().ExportData();

            if (!apMasterEngineeringComponentData.Product.IsEcSlave())
            {
                throw new Exception("Internal error. AP master component is not an EC bus interface");
            }
            if (!TryGetEcSlaveDeviceObjectId(apMasterEngineeringComponentData, out var ecSlaveDeviceObjectId))
            {
                throw new Exception("Missing EtherCAT slave device object id");
            }

            // If ct is cancelled during collection, the run goes on with whatever was gathered up
            // to that point.
            var exportData = await GetStartupParameterDataExports(apMaster, ct);

            // Indices are written into the export objects in place, so the flattened list below
            // already carries them.
            SetIndices(exportData.Values);

            var etherCatStartupParameterDatas = exportData.SelectMany(x => x.Value.Data.SelectMany(y => y.Data))
                .ToList();

            // Nothing is sent when no component contributed any parameter object.
            if (!etherCatStartupParameterDatas.Any())
            {
                return;
            }

            var message = new Commissioning.Common.Interfaces.Messenger.DataMessageArgs<WriteCodesysEtherCatStartupParametersData>(
                new WriteCodesysEtherCatStartupParametersData(ecSlaveDeviceObjectId, etherCatStartupParameterDatas),
                Commissioning.Common.Interfaces.Messenger.LoggingLevel.Info,
                "CodesysEtherCatStartupParameterizationManager requests writing of CODESYS EtherCAT startup parameters");
            _messenger?.Value.Send(Interfaces.Messenger.MessageTypes.WriteCodesysEtherCatStartupParameters, this, message);
        }

        /// <summary>
        /// The AP master is added first, then each AP network component in the order returned.
        /// Dictionary.Add throws if the same component appears twice.
        /// </summary>
        private async Task<IReadOnlyDictionary<IComponent, EcStartupParameterDataExport>> GetStartupParameterDataExports(IComponent apMaster, CancellationToken ct = default)
        {
            var exportData = new Dictionary<IComponent, EcStartupParameterDataExport>();

            // The result may be null when a component lacks the serializer service or the needed
            // format. Such a component is left out.
            var apMasterStartupParameterDataExport = await GetEtherCatStartupParameterDataExport(apMaster, ct);
            if (apMasterStartupParameterDataExport != null)
            {
                exportData.Add(apMaster, apMasterStartupParameterDataExport);
            }

            var slaveComponents = _componentManager.Value.GetNetworkComponents(apMaster.Id,
                Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId);
            foreach (var slaveComponent in slaveComponents)
            {
                // Stops collecting further components after cancellation but keeps those already
                // gathered.
                if (ct.IsCancellationRequested)
                {
                    break;
                }
                var ecStartupParameterizationDataExport = await GetEtherCatStartupParameterDataExport(slaveComponent, ct);
                if (ecStartupParameterizationDataExport != null)
                {
                    exportData.Add(slaveComponent, ecStartupParameterizationDataExport);
                }
            }
            return exportData;
        }

        /// <summary>
        /// Gives every object of one component's data the same index, starting at 0x2000 and rising
        /// by one per component across all exports in the given order. Example: exports with two
        /// components and then one component get 0x2000, 0x2001 and 0x2002; a component with no
        /// objects still uses up an index.
        /// </summary>
        internal static void SetIndices(IEnumerable<EcStartupParameterDataExport> startupParameterDataExports)
        {
            const uint startIndex = 0x2000;
            var index = startIndex;
            foreach (var exportStartupParameters in startupParameterDataExports)                          // CODESYS
            {
                foreach (var startupParameters in exportStartupParameters.Data)                           // Component
                {
                    foreach (var startupParameter in startupParameters.Data)                              // Object
                    {
                        startupParameter.Index = index;
                    }
                    // Incremented once per component entry, not per object, so all objects of a
                    // component share one index.
                    index++;                                               // Component
                }
            }
        }

        private bool IsConnectedToEcMaster()
        {
            return (_ecMasterManager.Value.EcMaster != null);
        }

        /// <summary>
        /// Leaving APSlave detaches the hooks before entering APSlave attaches them, so a change
        /// between two other modes touches nothing.
        /// </summary>
        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            if (OperatingMode.APSlave == args.OldData)
            {
                UnregisterEvents();
            }

            if (OperatingMode.APSlave == args.Data)
            {
                RegisterEvents();
            }
        }

        /// <summary>
        /// A master replaced by another first detaches from the old state and then re-registers; a
        /// master removed only detaches.
        /// </summary>
        private void OnEcMasterChanged(object sender, DataChangedMessageArgs<IComponent> args)
        {
            if (args.OldData != null)
            {
                UnregisterEvents();
            }

            if (args.Data != null)
            {
                RegisterEvents();
            }
        }

        /// <summary>
        /// Removes the bus and trigger hooks and then the two change subscriptions that Initialize
        /// and RegisterEvents added.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            UnregisterEvents();
            _messenger?.Value.Deregister<DataChangedMessageArgs<OperatingMode>>(Interfaces.Messenger.MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            _messenger?.Value.Deregister<DataChangedMessageArgs<IComponent>>(Interfaces.Messenger.MessageTypes.EcMasterChanged, OnEcMasterChanged);
        }

        /// <summary>
        /// Limits what the BinaryFormatter may create to the five listed types, matched by full
        /// type name regardless of assembly name.
        /// </summary>
        private sealed class CustomBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type[] allowedTypes =
                {
                    typeof(Guid),
                    typeof(EcStartupParameterData),
                    typeof(EcStartupParameterDataExport),
                    typeof(EngineeringComponentEcStartupParameterData),
                    typeof(EnumerationValue)
                };

                foreach (var type in allowedTypes)
                {
                    if (typeName == type.FullName)
                    {
                        return type;
                    }
                }

                // Any other type name stops deserialization with this exception.
                throw new SerializationException($"Deserialization of type '{typeName}' is not allowed.");
            }
        }
    }
}
