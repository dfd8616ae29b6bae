/*
 * Keeps the CODESYS device tree under an EtherCAT slave node in step with the AP system. The AP
 * master's EtherCAT module and each AP slave get a CODESYS device object, ordered by AP address,
 * which is created, replaced, moved, removed or pasted back as components change. Initialize and
 * operating-mode messages decide when the class is active: the component, connector-parameter and
 * messenger handlers are subscribed only in APSlave mode, and the address, master, list and
 * network handlers edit CODESYS only while an EtherCAT master exists. All handlers read the cached
 * EC slave data and a dictionary of subscribed AP-in connector parameter sets. Links between
 * components and CODESYS nodes are kept as component and connector parameters. A removed node is
 * serialized into its connector so that a later add can paste it back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.CoDeSys.Contract;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Codesys;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.Tool.ToolToToolContractAgreements.EtherCat;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Codesys
{
    /// <summary>
    /// The operating-mode, component-configuration and host-dialog properties are set from outside
    /// after construction, and disposal unsubscribes through DeregisterEvents.
    /// </summary>
    public class CodesysEtherCatConfigurationManager : DisposableBase, INeedOperatingModeManager, INeedDeviceComponentConfigurationManager, Commissioning.Common.UI.WPF.Interfaces.HostDialogService.INeedHostDialogService
    {
        /// <summary>
        /// Exception text for states where a parameter this code depends on is missing from a
        /// parameter set.
        /// </summary>
        private const string InternalImplementationFaultMessage = "Internal implementation fault.";
        /// <summary>
        /// Parameter on the AP master's EC bus interface component that holds the CODESYS object id
        /// of the master's EtherCAT module node; Guid.Empty means no node is linked.
        /// </summary>
        public const string ParameterName_ApMasterEcModuleDeviceObjectId = "ApMasterEcModuleDeviceObjectId";

        private readonly ILazyRequest<IMessenger> _messenger;
        private readonly ILazyRequest<IComponentManager> _componentManager;
        private readonly ILazyRequest<IApMasterComponentManager> _apMasterManager;
        private readonly ILazyRequest<IEcMasterManager> _ecMasterManager;
        private readonly ILazyRequest<IOperatingModeManager> _operatingModeManager;
        private readonly ILazyRequest<ICoDeSys> _codesysService;
        private ILazyRequest<IGenericCoDeSys> _genericCodesysSrv;
        private readonly ILazyRequest<ICodesysDeviceIdentificationFactory> _codesysDeviceIdentificationFactory;
        /// <summary>
        /// Set only after Initialize has run the initial CODESYS synchronisation.
        /// </summary>
        private bool _initialized;
        private ILogAdapter _logger;
        /// <summary>
        /// Item1 is the CODESYS object id read from the EC slave connector and Item2 is that
        /// connector. It is null when no EC bus interface was found or after leaving APSlave mode,
        /// and the EC-related handlers then stay idle.
        /// </summary>
        private (Guid, IConnector)? _ecSlaveData;
        /// <summary>
        /// These three are cached lazily by the properties below.
        /// </summary>
        private ICdsNameHelper _cdsNameHelper;
        private ICdsDeviceRepository _codesysDeviceRepository;
        private ICdsProjectStructure _projectStructure;
        /// <summary>
        /// AP-in connector parameter sets currently watched for DeviceIdentification changes, keyed
        /// by engineering component id. An entry is added together with its handler and removed
        /// together with it, so registering an id a second time does nothing.
        /// </summary>
        private readonly IDictionary<Guid, IParameterSet> _slaveEngineeringComponentParameterSets;

        /// <summary>
        /// Serializes AddApSlaveCodesysEtherCatModule so that the check for an existing node and
        /// the add that follows cannot interleave between callers and create two device objects.
        /// </summary>
        private readonly object _cdsSlaveCreationLock = new object();

        /// <summary>
        /// The messenger may be null; every other dependency is required. No lazy request is
        /// resolved here, only on first use.
        /// </summary>
        public CodesysEtherCatConfigurationManager(
            ILazyRequest<IMessenger> messenger,
            ILazyRequest<IApMasterComponentManager> apMasterManager,
            ILazyRequest<IEcMasterManager> ecMasterManager,
            ILazyRequest<IOperatingModeManager> operatingModeManager,
            ILazyRequest<IComponentManager> componentManager,
            ILazyRequest<ICoDeSys> codesysService,
            ILazyRequest<IGenericCoDeSys> genericCodesysSrv,
            ILazyRequest<ICodesysDeviceIdentificationFactory> codesysDeviceIdentificationFactory)
        {
            _messenger = messenger;
            _apMasterManager = apMasterManager ?? throw new ArgumentNullException(nameof(apMasterManager));
            _ecMasterManager = ecMasterManager ?? throw new ArgumentNullException(nameof(ecMasterManager));
            _operatingModeManager = operatingModeManager ?? throw new ArgumentNullException(nameof(operatingModeManager));
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
            _codesysService = codesysService ?? throw new ArgumentNullException(nameof(codesysService));
            _genericCodesysSrv = genericCodesysSrv ?? throw new ArgumentNullException(nameof(genericCodesysSrv));
            _codesysDeviceIdentificationFactory = codesysDeviceIdentificationFactory ?? throw new ArgumentNullException(nameof(codesysDeviceIdentificationFactory));
            _slaveEngineeringComponentParameterSets = new Dictionary<Guid, IParameterSet>();
        }

        /// <summary>
        /// Resolved on first use and then cached; while the lookup yields null, it is retried on
        /// each access.
        /// </summary>
        private ICdsNameHelper CdsNameHelper => _cdsNameHelper ?? (_cdsNameHelper = _genericCodesysSrv?.Value.GetInstance<ICdsNameHelper>());

        /// <summary>
        /// Null while Logging is unset, which is why callers write Logger?.
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));

        public ILazyRequest<ILogging> Logging { get; set; }

        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        /// <summary>
        /// Both caches keep the first non-null result and are not refreshed afterwards.
        /// </summary>
        private ICdsDeviceRepository CodesysDeviceRepository => _codesysDeviceRepository ?? (_codesysDeviceRepository = _codesysService?.Value?.DeviceRepository);

        private ICdsProjectStructure ProjectStructure => _projectStructure ?? (_projectStructure = _codesysService?.Value?.ProjectManager?.ProjectStructure);

        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager { get; set; }

        public Func<IToolHostDialogService> HostDialogService { get; set; }

        public void Initialize()
        {
            // Once the full start has run, further calls are ignored.
            if (_initialized)
                return;

            // Registered before the mode check so that a later switch into APSlave still reaches
            // OnOperatingModeChanged.
            _messenger?.Value.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            // Outside APSlave mode nothing else is wired. _initialized stays false, so a later
            // call runs these steps again.
            if (_operatingModeManager.Value.Mode != OperatingMode.APSlave)
                return;

            // EC slave data must be read first, because RegisterEvents subscribes the EC connector
            // and messenger handlers only when _ecSlaveData is set.
            UpdateEcSlaveData();
            RegisterEvents();

            // Without EC slave data or an EtherCAT master there is no CODESYS tree to sync yet.
            if (!_ecSlaveData.HasValue || !IsApMasterConnectedToEtherCatMaster)
                return;

            // The master's own module is handled before the slaves are walked.
            UpdateApMasterEcModuleCodesysDevice(_ecSlaveData.Value.Item1, false);
            UpdateCodesysEcSlaveConfiguration(_ecSlaveData.Value.Item1);
            _initialized = true;
        }

        private void OnApAddressesUpdated(object sender, DataMessageArgs<IReadOnlyList<IEngineeringComponent>> args)
        {
            // Only the first engineering component in the message is handled.
            if (_codesysService?.Value == null || !IsApMasterConnectedToEtherCatMaster || !_ecSlaveData.HasValue || args.Data == null || !args.Data.Any())
                return;

            var engineeringComponent = args.Data[0];
            var exportEcData = engineeringComponent.ExportData();
            // Without a CODESYS object id the EC slave node cannot take modules, so the user is
            // told and nothing changes. The dialog appears only when HostDialogService is set.
            if (_ecSlaveData.Value.Item1 == Guid.Empty)
            {
                var hostService = HostDialogService?.Invoke();
                hostService?.ShowMessageDialogAsync(
                                string.Format(LocalizedTexts.CPX_AP_EthercatSlaveInvalidState,
                                exportEcData.Name.Value ?? exportEcData.Product.OrderCode),
                                LocalizedTexts.CPX_AP_EthercatSlaveInvalidState_DialogTitle,
                                SuiteUI.Contract.Dialog.DialogIcon.Error,
                                SuiteUI.PlugInSide.Dialog.DialogButtons.Ok)
                            .WaitEx();

                return;
            }

            // A component without an AP address cannot be placed.
            if (!exportEcData.TryGetApAddress(out var engineeringComponentApAddress) || engineeringComponentApAddress == null)
                return;

            GetDeviceObjectId(exportEcData, out Guid deviceObjectId);
            // An empty id means the component has no CODESYS node yet, so one is found or created
            // instead of moved.
            if (deviceObjectId == Guid.Empty)
            {
                if (exportEcData.Product.IsApMasterComponent())
                {
                    UpdateApMasterEcModuleCodesysDevice(_ecSlaveData.Value.Item1, false);
                }
                else
                {
                    // We have an AP slave, but no CoDeSys device object for it and currently none can be added,
                    // because the AP slave's address is not known yet. Therefore adding the CoDeSys device is delayed until now.
                    AddApSlaveCodesysEtherCatModule(_ecSlaveData.Value.Item1, engineeringComponent, exportEcData);
                }
                return;
            }

            // These are the EC slave node's children in tree order, and First expects the
            // component's node to be among them. Example: AP address 3 gives targetIndex 2; if the
            // third child is a different node, the module is moved to position 2 under the same
            // parent.
            var ecSlaveDevices = ProjectStructure.FindNode(_ecSlaveData.Value.Item1, true).GetOrderedSubNodes().ToList();
            var moduleToMove = ecSlaveDevices.First(x => x.ObjectGuid == deviceObjectId);
            var targetIndex = engineeringComponentApAddress.Value - 1;
            // The move runs only when a different node sits at the target position, which avoids
            // needless tree edits. An address beyond the child count skips the move.
            if (targetIndex >= 0 && targetIndex < ecSlaveDevices.Count && moduleToMove.ObjectGuid != ecSlaveDevices[targetIndex].ObjectGuid)
                ProjectStructure.MoveNode(moduleToMove.ObjectGuid, moduleToMove.Parent.ObjectGuid, targetIndex);
        }

        private void GetDeviceObjectId(EngineeringComponentData engineeringComponent, out Guid deviceObjectId)
        {
            // Stays Guid.Empty when neither source holds an id.
            deviceObjectId = Guid.Empty;
            if (engineeringComponent.Product.IsApMasterComponent())
            {
                engineeringComponent.ParameterSet.TryGetValue(ParameterName_ApMasterEcModuleDeviceObjectId, out deviceObjectId);
            }

            // The connector value is read last, so when it is present it overrides the value taken
            // from the master's own parameter set; when absent the earlier value stays, since
            // the connector value is assigned only when TryGetValue succeeds.
            if (engineeringComponent.GetApInConnector().ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, out Guid connectorDeviceObjectId))
                deviceObjectId = connectorDeviceObjectId;
        }

        private void UpdateEcSlaveData()
        {
            // Null when no AP master is known or the master has no EC bus interface; the
            // EC-dependent handlers then stay idle.
            var apMasterEc = _apMasterManager.Value.ApMasterEngineeringComponent?.Component.GetEcBusInterfaceComponent();
            if (apMasterEc == null)
            {
                _ecSlaveData = null;
                return;
            }

            // The first slave-role EtherCAT connector is taken. An EC bus interface without one is
            // treated as an internal error.
            var ecConnector = apMasterEc.Connectors.GetConnectors(null, ConnectorRole.Slave, Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.EtherCatConnectionTypeId).FirstOrDefault()
                              ?? throw new Exception("Internal error. AP master is no EC bus interface.");

            // The TryGetValue result is ignored, so whatever value it leaves is stored. Later code
            // treats Guid.Empty as "no CODESYS EC slave node".
            ecConnector.ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, out Guid deviceObjectId);
            _ecSlaveData = (deviceObjectId, ecConnector);
        }

        // Working on component data only will fail, because the component data of the network components do not contain the optional parameters
        // of the EtherCAT master. Need to inspect the ConnectorDefinition of the interface component parameters.
        private void UpdateApMasterEcModuleCodesysDevice(Guid ecSlaveDeviceObjectId, bool fromCodesysDeviceObjectIdUpdate = false)
        {
            // Without an EC slave node, the stored module id is cleared unless the EC-in connector
            // carries a serialized device object. Otherwise the module is looked up or added when
            // isEcMaster is false or the call comes from a CodesysDeviceObjectId change. Example:
            // isEcMaster true with fromCodesysDeviceObjectIdUpdate false leaves everything
            // untouched.
            var ecSlave = _apMasterManager.Value.ApMasterEngineeringComponent.Component.GetEcBusInterfaceComponent();
            // AP master is EtherCAT master if it is already connected to EC ground module.
            var isEcMaster = ecSlave.GetEcInConnector().ParameterSet.ContainsParameter(Commissioning.PlugIn.ComponentData.Shared.ParameterName.CodesysSerializedDeviceObject);
            if (ecSlaveDeviceObjectId == Guid.Empty)
            {
                if (!isEcMaster)
                    ecSlave.ParameterSet.SetOrAddValue(ParameterName_ApMasterEcModuleDeviceObjectId, Guid.Empty);

                return;
            }

            if (fromCodesysDeviceObjectIdUpdate || !isEcMaster)
            {
                var cdsDeviceIdentifications = CreateApMasterModuleDeviceIdentification();
                var ecMasterModuleDeviceObjectId = FindApMasterModuleInCds(ecSlaveDeviceObjectId, cdsDeviceIdentifications);
                // No matching module exists under the EC slave node yet, so one is added. The add
                // callback stores the new object id, so no assignment follows here.
                if (Guid.Empty.Equals(ecMasterModuleDeviceObjectId))
                {
                    AddApMasterEcModule(ecSlaveDeviceObjectId, cdsDeviceIdentifications);
                    return;
                }

                // An existing module is linked by storing its object id.
                ecSlave.ParameterSet.SetOrAddValue(ParameterName_ApMasterEcModuleDeviceObjectId, ecMasterModuleDeviceObjectId);
            }
        }

        private DeviceIdentification[] CreateApMasterModuleDeviceIdentification()
        {
            // The AP module code is required; without it no identification can be built, so the
            // method throws.
            var apModuleCode = _apMasterManager.Value.ApMasterEngineeringComponent.Component.GetEcBusInterfaceComponent().ParameterSet
                .TryGetValue<uint>(Commissioning.PlugIn.ComponentData.Shared.EngineeringComponent.ParameterName.ApModuleCode, out var value)
                ? value
                : throw new Exception("Failed to get module code of EtherCAT slave device for adding EtherCAT module node.");

            // The factory supplies type and id. The repository pattern gets the same leading ^ as
            // for AP slaves, and every match is returned so that the add can try them in turn.
            _codesysDeviceIdentificationFactory.Value.CreateApEtherCatModuleDeviceIdentification(apModuleCode, out var type, out var id);
            return CodesysDeviceRepository.GetMatchingDeviceIdentifications("^" + id, type, null);
        }

        private Guid FindApMasterModuleInCds(Guid ecSlaveDeviceObjectId, DeviceIdentification[] deviceIds)
        {
            // Only direct children of the EC slave node are searched. A match compares Type and Id
            // but not version, and the first match wins; no match gives Guid.Empty.
            var cdsMasterModules = ProjectStructure.FindNode(ecSlaveDeviceObjectId, true).Nodes
                .OfType<IDevicePSNode>().Where(device =>
                    {
                        var diResult = device.GetDeviceIdentification();
                        var isModule = deviceIds.Any(di => di.Type == diResult.Value.Type && di.Id == diResult.Value.Id);
                        return !diResult.HasErrors && isModule;
                    })
                .ToList();

            return cdsMasterModules.Any() ? cdsMasterModules[0].ObjectGuid : Guid.Empty;
        }

        private void AddApMasterEcModule(Guid ecSlaveDeviceObjectId, DeviceIdentification[] cdsDeviceIdentifications)
        {
            var ecSlaveEngineeringComponent = _apMasterManager.Value.ApMasterEngineeringComponent.Component.GetEcBusInterfaceComponent();
            // Name and AP address come from the EC bus interface component. If it has no AP
            // address, index -1 is passed on.
            var name = GetDeviceName(ecSlaveEngineeringComponent);
            ecSlaveEngineeringComponent.TryGetApAddress(out var apAddress);
            // The callback links the new node by writing its object id into the master's parameter
            // set.
            AddCodesysEtherCatModule(ecSlaveDeviceObjectId, name, apAddress, cdsDeviceIdentifications, 
                deviceObjectId => ecSlaveEngineeringComponent.ParameterSet.SetOrAddValue(ParameterName_ApMasterEcModuleDeviceObjectId, deviceObjectId));
        }

        private string GetDeviceName(IEngineeringComponent engineeringComponent)
        {
            // The name is taken from the CustomDeviceName parameter, then the UI name, then the
            // order code. Example: with no CustomDeviceName and a blank UI name, the order code is
            // used.
            if (!TryGetDeviceName(engineeringComponent.ParameterSet, out var name))
            {
                name = engineeringComponent.Name.UIValue;
                if (string.IsNullOrWhiteSpace(name))
                    name = engineeringComponent.Product.OrderCode;
            }

            return name;
        }

        private bool TryGetDeviceName(IParameterSet parameterSet, out string name)
        {
            return parameterSet.TryGetValue("CustomDeviceName", out name);
        }

        private void RegisterEvents()
        {
            // Network connect and disconnect handlers are wired even without EC slave data.
            _componentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;

            // The EC connector, AP address and master-change handlers all read _ecSlaveData, so
            // they are added only when it is set.
            if (_ecSlaveData != null)
            {
                EventHelper.AddHandler<IParameterSet, string[]>(_ecSlaveData.Value.Item2.ParameterSet.ParametersChanged, OnEcSlaveEcInConnectorParametersChanged);
                _messenger.Value.Register<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>>(MessageTypes.ApAddressesUpdated, OnApAddressesUpdated);
                _messenger.Value.Register<DataChangedMessageArgs<IComponent>>(MessageTypes.EcMasterChanged, OnEtherCatMasterChanged);
                // The component from ComponentDataService also gets list and connector
                // subscriptions.
                RegisterComponentEvents(_componentManager.Value.ComponentDataService.Component);
            }

            // A module not (yet) in an AP system with a master has no AP slave components to subscribe.
            var apMasterComponent = _apMasterManager.Value.ApMasterEngineeringComponent?.Component;
            if (apMasterComponent == null)
            {
                return;
            }

            // Every component reached from the AP master over AP connections gets list and
            // connector subscriptions.
            foreach (var component in _componentManager.Value.GetNetworkComponents(apMasterComponent.Id, Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId, false))
            {
                RegisterComponentEvents(component);
            }
        }

        private void OnEtherCatMasterChanged(object sender, DataChangedMessageArgs<IComponent> args)
        {
            // Once a master is present, this runs the same two-step sync as Initialize.
            if (!IsApMasterConnectedToEtherCatMaster)
                return;

            UpdateApMasterEcModuleCodesysDevice(_ecSlaveData.Value.Item1, false);
            UpdateCodesysEcSlaveConfiguration(_ecSlaveData.Value.Item1);
        }

        private void DeregisterEvents()
        {
            // Called on dispose and when leaving APSlave mode.
            _componentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;

            if (_ecSlaveData?.Item2 != null)
                EventHelper.RemoveHandler<IParameterSet, string[]>(_ecSlaveData.Value.Item2.ParameterSet.ParametersChanged, OnEcSlaveEcInConnectorParametersChanged);

            var comp = _componentManager.Value.ComponentDataService.Component;
            // Deregistering the ComponentDataService component also drops its engineering
            // components from the subscription dictionary.
            DeregisterComponentEvents(comp, comp.EngineeringComponents.Items);

            _messenger.Value.Deregister<DataMessageArgs<IReadOnlyList<IEngineeringComponent>>>(MessageTypes.ApAddressesUpdated, OnApAddressesUpdated);
            _messenger.Value.Deregister<DataChangedMessageArgs<IComponent>>(MessageTypes.EcMasterChanged, OnEtherCatMasterChanged);

            var apMaster = _apMasterManager?.Value?.ApMasterEngineeringComponent?.Component;
            if (apMaster == null)
                return;

            foreach (var component in _componentManager.Value.GetNetworkComponents(apMaster.Id, Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId, true))
            {
                DeregisterComponentEvents(component, component.EngineeringComponents.Items);
            }
        }

        private void RegisterComponentEvents(IComponent comp)
        {
            // The list handler keeps per-item subscriptions current as items change, and existing
            // items are subscribed at once.
            EventHelper.AddHandler<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>(comp.EngineeringComponents.Changed, OnEngineeringComponentChanged);
       
            foreach (var engComp in comp.EngineeringComponents.Items)
            {
                RegisterDeviceParameterSetChanges(engComp);
            }
        }

        private void OnEngineeringComponentChanged(object sender, ItemListEventArgs<IEngineeringComponent> e)
        {
            // Without an EtherCAT master, list changes are ignored entirely, including
            // subscriptions for added items.
            if (!IsApMasterConnectedToEtherCatMaster)
                return;

            switch (e.Action)
            {
                case ItemListChangeAction.Add:
                    // Only the first new item is subscribed.
                    RegisterDeviceParameterSetChanges(e.NewItems[0]);
                    break;

                // Removed and replaced items lose their CODESYS node; replacement items are not
                // added here.
                case ItemListChangeAction.Remove:
                case ItemListChangeAction.Replace:
                    foreach (var eng in e.OldItems)
                    {
                        RemoveCodesysModule(eng);
                    }
                    break;
            }
        }

        private void DeregisterComponentEvents(IComponent comp, IEnumerable<IEngineeringComponent> associatedEngineeringComponents)
        {
            EventHelper.RemoveHandler<IItemListBase<IEngineeringComponent, EngineeringComponentData>, ItemListEventArgs<IEngineeringComponent>>(comp.EngineeringComponents.Changed, OnEngineeringComponentChanged);
            // The handler and the dictionary entry are dropped together, so a later
            // RegisterDeviceParameterSetChanges subscribes the component afresh.
            foreach (var engComp in associatedEngineeringComponents)
            {
                var engCompId = engComp.Id;
                DeregisterDeviceParameterSetChanges(engCompId);
                _slaveEngineeringComponentParameterSets.Remove(engCompId);
            }
        }

        private void RegisterDeviceParameterSetChanges(IEngineeringComponent engComp)
        {
            var engCompId = engComp.Id;
            // Ids already in the dictionary are skipped, so repeated registration attaches one
            // handler only. EC slave components yield no connector and are not tracked.
            if (!_slaveEngineeringComponentParameterSets.TryGetValue(engCompId, out var parameterSet))
            {
                parameterSet = GetEngineeringComponentConnector(engComp)?.ParameterSet;
                if (parameterSet == null)
                    return;

                _slaveEngineeringComponentParameterSets.Add(engCompId, parameterSet);
                EventHelper.AddHandler<IParameterSet, string[]>(parameterSet.ParametersChanged, OnApSlaveInConnectorParametersChanged);
            }
        }

        private void DeregisterDeviceParameterSetChanges(Guid engCompId)
        {
            if (_slaveEngineeringComponentParameterSets.TryGetValue(engCompId, out var parameterSet))
                EventHelper.RemoveHandler<IParameterSet, string[]>(parameterSet.ParametersChanged, OnApSlaveInConnectorParametersChanged);
        }

        private IConnector GetEngineeringComponentConnector(IEngineeringComponent engComp)
        {
            // Only components with AP slave interface should raise value changes for the parameter set, by definition of our connector definitions.
            return engComp.IsEcSlave() ? null : engComp.GetApInConnector();
        }

        private void OnApSlaveInConnectorParametersChanged(object sender, string[] e)
        {
            // Other parameter changes on the AP-in connector are ignored.
            if (e.Contains(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification))
                OnApSlaveDeviceIdentificationChanged((IParameterSet)sender);
        }

        private void OnApSlaveDeviceIdentificationChanged(IParameterSet parameterSet)
        {
            if (_codesysService?.Value == null)
                return;
            
            // Without an object id no CODESYS node exists yet, so there is nothing to replace.
            var deviceObjectId = GetDeviceObjectId(parameterSet);
            if (deviceObjectId == null)
                return;

            var newDeviceIdentificationString = GetNewDeviceIdentificationString(parameterSet);
            var cdsDeviceIdentification = GetCodesysDeviceIdentification(newDeviceIdentificationString);

            // The node keeps its object id while its device is swapped for the one matching the
            // new identification string. A null result is logged and thrown to whoever raised
            // ParametersChanged.
            var newPsNode = ProjectStructure?.ReplaceCodesysDevice(deviceObjectId.Value, cdsDeviceIdentification, null);
            if (newPsNode == null)
            {
                var message = "Failed to update EtherCat module. Codesys device repository does not contain device '" + newDeviceIdentificationString + "'";
                _logger?.Error(message);
                throw new Exception(message);
            }
        }

        private Guid? GetDeviceObjectId(IParameterSet parameterSet)
        {
            // A missing id is an error only while an EtherCAT master exists. Without a master, the
            // slave simply has no CODESYS node and null is returned.
            if (!parameterSet.TryGetValue<Guid>(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, out var deviceObjectId))
            {
                if (_ecMasterManager.Value.EcMaster != null)
                {
                    throw new InvalidOperationException(InternalImplementationFaultMessage);
                }

                return null;
            }

            return deviceObjectId;
        }

        private static string GetNewDeviceIdentificationString(IParameterSet parameterSet)
        {
            if (!parameterSet.TryGetValue<string>(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification, out var newDeviceIdentificationString))
                throw new InvalidOperationException(InternalImplementationFaultMessage);

            return newDeviceIdentificationString;
        }

        private DeviceIdentification GetCodesysDeviceIdentification(string newDeviceIdentificationString)
        {
            // The parsed name is matched with a leading ^, and the latest identification matching
            // name, version and type is taken. Both a parse failure and a failed lookup throw.
            if (!CodesysHelper.TryParseCodesysDeviceIdentification(newDeviceIdentificationString, out var version, out var deviceName, out var type))
                throw new InvalidOperationException("Failed to parse CODESYS device identification: " + newDeviceIdentificationString);

            var result = CodesysDeviceRepository.GetLatestMatchingDeviceIdentification("^" + deviceName, version, type);
            if (result == null)
                throw new InvalidOperationException("Failed to get CODESYS device identification for: " + newDeviceIdentificationString);

            return result.Value;
        }

        private bool ApSlaveHasCodesysDeviceObjectIdAndCodesysObjectExists(ItemData apInConnectorData)
        {
            // FindNode runs even when the id is missing. The result is true only if the id exists,
            // the node is found and its object still exists.
            var hasDeviceObjectId = apInConnectorData.ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, out Guid cdsDeviceObjectId);
            var cdsNode = ProjectStructure?.FindNode(cdsDeviceObjectId, true);
            return hasDeviceObjectId && cdsNode != null && cdsNode.ObjectExists;
        }

        private void AddApSlaveCodesysEtherCatModule(Guid ecSlaveDeviceObjectId, IEngineeringComponent apSlaveEngComp, EngineeringComponentData apSlaveEngCompData)
        {
            lock (_cdsSlaveCreationLock)
            {
                // Exported data is fetched here for callers that pass null.
                if (apSlaveEngCompData == null)
                {
                    apSlaveEngCompData = apSlaveEngComp.ExportData();
                }

                var apInConnectorData = apSlaveEngCompData.GetApInConnector();

                // A node serialized into the connector by an earlier removal is pasted back first,
                // restoring the previous node instead of building a new device.
                if (DeserializeCdsObject(ecSlaveDeviceObjectId, apSlaveEngComp.GetApInConnector()))
                    return;

                // An existing linked node means there is nothing to add, so repeated calls for the
                // same slave add nothing.
                if (ApSlaveHasCodesysDeviceObjectIdAndCodesysObjectExists(apInConnectorData))
                    return;

                apSlaveEngCompData.TryGetApAddress(out var apAddress);
                var deviceName = GetDeviceName(apSlaveEngComp);
                // The DeviceIdentification parameter is required.
                // UpdateCodesysEcSlaveConfiguration skips slaves without it before calling here.
                if (!apInConnectorData.ParameterSet.TryGetValue<string>(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification, out var deviceIdentificationString))
                    throw new Exception(InternalImplementationFaultMessage);

                if (!CodesysHelper.TryParseCodesysDeviceIdentification(deviceIdentificationString, out var version, out var deviceName1, out var type))
                    throw new Exception("Failed to parse CODESYS device identification for module: " + deviceName);

                // Have a version and name prefixed with ^ signs for the get function. The get function only finds things when they start with this.
                int? refRevision = null;
                if (version != null)
                {
                    refRevision = ((int)version);
                }

                var refDeviceId = deviceName1;
                // A name that already starts with ^ is passed unchanged, so the prefix is never
                // doubled. Example: X becomes ^X, and ^X stays ^X.
                if (!deviceName1.StartsWith("^"))
                {
                    refDeviceId = "^" + refDeviceId;
                }

                var cdsDeviceIdentifications = CodesysDeviceRepository.GetMatchingDeviceIdentifications(refDeviceId, refRevision, type);
                // The callback writes the new object id to the live connector, looked up by id,
                // not to the exported data.
                AddCodesysEtherCatModule(ecSlaveDeviceObjectId, deviceName, apAddress, cdsDeviceIdentifications, deviceObjectId => apSlaveEngComp.Connectors.GetItem(apInConnectorData.Id.Value).ParameterSet.SetOrAddValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, deviceObjectId));
            }
        }

        private void AddCodesysEtherCatModule(Guid ecSlaveDeviceObjectId, string name, ushort? apAddress, DeviceIdentification[] deviceIdentifications,
            Action<Guid> onEcModuleAdded)
        {
            // Apply 0 based device tree.
            var index = -1;
            // Without an AP address, index -1 is passed. Otherwise address 1 maps to index 0 and
            // address 4 to index 3.
            if (apAddress != null)
            {
                index = GetEcModuleIndex(apAddress.Value);
            }

            // On failure the dialog names the last candidate identification. When no candidates
            // were given, a default-constructed identification is shown instead.
            if (AddCodesysEtherCatModule(index, ecSlaveDeviceObjectId, name, deviceIdentifications, onEcModuleAdded) == null)
            {
                if (deviceIdentifications == null || deviceIdentifications.Length == 0)
                {
                    deviceIdentifications = new DeviceIdentification[1];
                }
                var deviceIdentification = deviceIdentifications[deviceIdentifications.Length - 1];

                // The dialog appears only when HostDialogService is set.
                var hostService = HostDialogService?.Invoke();
                hostService?.ShowMessageDialogAsync(
                                string.Format(LocalizedTexts.CPX_AP_AddCodesysEtherCatModuleFailed_DialogText,
                                    string.Format("Type: {0}, Id: {1}, Version: {2}", deviceIdentification.Type, deviceIdentification.Id, deviceIdentification.Version), name),
                                LocalizedTexts.CPX_AP_AddCodesysDeviceFailed_DialogTitle,
                                SuiteUI.Contract.Dialog.DialogIcon.Error,
                                SuiteUI.PlugInSide.Dialog.DialogButtons.Ok)
                            .WaitEx();
            }
        }

        private IDevicePSNode AddCodesysEtherCatModule(int index, Guid ecSlaveDeviceObjectId, string name, DeviceIdentification[] deviceIdentifications,
                        Action<Guid> onEcModuleAdded)
        {
            // Without the CODESYS service or name helper, null is returned and the caller reports
            // the failure.
            if (_codesysService?.Value == null || CdsNameHelper == null)
                return null;

            string errorMessage;
            // Guid.Empty as parent means the EC slave has no CODESYS object, so nothing can be
            // added beneath it.
            if (Guid.Empty.Equals(ecSlaveDeviceObjectId))
            {
                errorMessage = "EtherCAT slave device object id is missing.";
                Logger?.Error(errorMessage);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { });
                return null;
            }

            if (deviceIdentifications == null)
            {
                errorMessage = string.Format("Invalid CODESYS device identification for module at index: {0}", index);
                Logger?.Error(errorMessage);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { });
                return null;
            }

            // The component name is turned into a valid CODESYS device name once and used for
            // every attempt.
            var deviceName = CdsNameHelper.BuildValidDeviceName(name);
            _messenger?.Value.Logger?.Info($"Adding CODESYS device for: {deviceName} at index: {index}");
            // Candidates are tried in order, and the first that AddDeviceObject accepts wins; its
            // object id is passed to onEcModuleAdded before returning. An empty array goes
            // straight to the failure log.
            foreach (var deviceIdentification in deviceIdentifications)
            {
                var device = ProjectStructure?.AddDeviceObject(ecSlaveDeviceObjectId, deviceIdentification, deviceName, null, index);
                if (device != null)
                {
                    _messenger?.Value.Logger?.Info($"Added CODESYS device for: {deviceName} at index: {index}");
                    onEcModuleAdded(device.ObjectGuid);
                    return device;
                }
            }

            errorMessage = "Failed to add CODESYS device for component: " + name;
            Logger?.Error(errorMessage);
            return null;
        }

        /// <summary>
        ///     Updates CODESYS device tree with EtherCAT slaves and modules that are connected to the AP master.
        /// </summary>
        /// <remarks>
        /// ATTENTION: This method is (probably) called from CODESYS within ISO task lock. Take that into account when adding calls 
        /// to CODESYS Service (CODESYS API), resp. to implementation in Zallevia.Plugin.CPX_AP.Codesys (this is handled there). 
        /// See also CsvdCodesysService.ExecuteNow.
        /// </remarks>
        private void UpdateCodesysEcSlaveConfiguration(Guid ecSlaveDeviceObjectId)
        {
            // The AP network is copied with ToList because the loop edits components and the
            // CODESYS tree.
            var components = _componentManager.Value
                .GetNetworkEngineeringComponents(_apMasterManager.Value.ApMasterEngineeringComponent.Component.Id, _apMasterManager.Value.ApMasterEngineeringComponent.Id,
                                                 Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId, false);
            foreach (var engComp in components.ToList())
            {
                var engCompData = engComp.ExportData();
                var apInConnectorData = engCompData.GetApInConnector();
                // With an EC slave node, slaves lacking DeviceIdentification are logged and
                // skipped.
                if (ecSlaveDeviceObjectId != Guid.Empty && !apInConnectorData.ParameterSet.ContainsParameter(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification))
                {
                    var message = "AP slave component: '" + engComp.Component.Name.Value + "' is missing parameter: " +
                                  Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceIdentification;
                    Logger?.Error(message);
                    DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { });
                    continue;
                }
                // Without an EC slave node, each slave's link is cleared in its exported data and
                // written back through ImportData.
                if (ecSlaveDeviceObjectId == Guid.Empty)
                {
                    // Reset the CODESYS device object id of the AP slave to empty.
                    apInConnectorData?.ParameterSet.SetOrAddValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, Guid.Empty);
                    engComp.ImportData(engCompData);
                    continue;
                }

                // Otherwise each slave is created, pasted back or left as it is by
                // AddApSlaveCodesysEtherCatModule.
                AddApSlaveCodesysEtherCatModule(ecSlaveDeviceObjectId, engComp, engCompData);
            }
        }

        private void OnEcSlaveEcInConnectorParametersChanged(object sender, string[] e)
        {
            // Only a change of the EC slave connector's DeviceObjectId triggers a resync.
            if (!e.Contains(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId))
                return;

            // The EC slave data is read again because the id it holds is the value that changed.
            UpdateEcSlaveData();
            if (_ecSlaveData != null)
            {
                // When CodesysDeviceObjectId changed at the same time, the master module lookup
                // runs even if the connector carries a serialized device object.
                var isCodesysDeviceObjectIdUpdate = e.Contains(Commissioning.PlugIn.ComponentData.Shared.ParameterName.CodesysDeviceObjectId);
                UpdateApMasterEcModuleCodesysDevice(_ecSlaveData.Value.Item1, isCodesysDeviceObjectIdUpdate);
                UpdateCodesysEcSlaveConfiguration(_ecSlaveData.Value.Item1);
            }
        }

        /// <summary>
        /// Through the ushort cast, an address of 0 wraps to 65535.
        /// </summary>
        private static ushort GetEcModuleIndex(ushort apAddress)
        {
            // Default apAddress is 1, index is 0 based hence subtract 1
            return (ushort)(apAddress - 1);
        }

        private void OnComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs componentDisconnectedFromNetworkArgs)
        {
            // Only links whose two connectors are both AP connections matter.
            if (!IsApConnection(componentDisconnectedFromNetworkArgs.Connection))
                return;

            foreach (var comp in componentDisconnectedFromNetworkArgs.DisconnectedComponents)
            {
                var engineeringComponents = comp.Value;
                // Subscriptions are dropped for each disconnected component even without an
                // EtherCAT master; CODESYS nodes are removed only when a master exists.
                DeregisterComponentEvents(comp.Key, engineeringComponents);
                if (IsApMasterConnectedToEtherCatMaster)
                {
                    foreach (var engngComp in engineeringComponents)
                    {
                        RemoveCodesysModule(engngComp);
                    }
                }
            }
        }

        private void OnComponentConnectedToNetwork(object sender, ComponentConnectedToNetworkArgs componentConnectedToNetworkArgs)
        {
            if (!IsApConnection(componentConnectedToNetworkArgs.Connection))
                return;

            // The id and the master state are read once, so every connected component sees the
            // same values.
            var ecSlaveDeviceObjectId = _ecSlaveData?.Item1 ?? Guid.Empty;
            var isApMasterConnectedToEtherCatMaster = IsApMasterConnectedToEtherCatMaster;
            // A present master and EC slave data without a CODESYS id is an inconsistent state and
            // throws.
            if (IsApMasterConnectedToEtherCatMaster && _ecSlaveData != null && ecSlaveDeviceObjectId == Guid.Empty)
                throw new Exception("Internal error. AP master is no EC bus interface.");

            foreach (var comp in componentConnectedToNetworkArgs.ConnectedComponents)
            {
                if (isApMasterConnectedToEtherCatMaster)
                {
                    foreach (var engComp in comp.EngineeringComponents.Items)
                    {
                        // Reached when _ecSlaveData is null: modules cannot be added, so only a
                        // warning is logged.
                        if (Guid.Empty.Equals(ecSlaveDeviceObjectId))
                        {
                            Logger?.Warn("Missing CODESYS EtherCAT slave device object id.");
                        }
                        else
                            AddApSlaveCodesysEtherCatModule(ecSlaveDeviceObjectId, engComp, null);
                    }
                }

                // Subscriptions are added whether or not modules were created.
                RegisterComponentEvents(comp);
            }
        }

        private void RemoveCodesysModule(IEngineeringComponent engineeringComponent)
        {
            if (_codesysService?.Value == null)
                return;

            var engineeringComponentData = engineeringComponent.ExportData();
            var apInConnector = engineeringComponent.GetApInConnector();

            // The AP master's module id lives in its own parameter set and must be present. The
            // node is serialized into the AP-in connector before removal so that a later add can
            // paste it back.
            if (engineeringComponentData.Product.IsApMasterComponent())
            {
                if (!engineeringComponentData.ParameterSet.TryGetValue(ParameterName_ApMasterEcModuleDeviceObjectId, out Guid deviceObjectId))
                    throw new Exception(InternalImplementationFaultMessage);

                SerializeCdsObject(apInConnector, true);
                ProjectStructure?.RemoveDeviceObject(deviceObjectId);
                // The link is cleared and written back through ImportData.
                engineeringComponentData.ParameterSet.SetOrAddValue(ParameterName_ApMasterEcModuleDeviceObjectId, Guid.Empty);
                engineeringComponent.ImportData(engineeringComponentData);
            }
            else
            {
                var apInConnectorData = apInConnector.ExportData();
                // A slave needs a non-empty object id; otherwise the user is told and nothing is
                // removed.
                var hasCodesysDeviceObjectId = apInConnectorData.ParameterSet.TryGetValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, out Guid deviceObjectId) && deviceObjectId != Guid.Empty;
                if (!hasCodesysDeviceObjectId)
                {
                    var hostService = HostDialogService?.Invoke();
                    hostService?.ShowMessageDialogAsync(
                                    string.Format(LocalizedTexts.CPX_AP_RemoveCodesysEtherCatModuleFailed_DialogText,
                                                  engineeringComponentData.Name.Value != null ? engineeringComponentData.Name.Value : engineeringComponentData.Product.OrderCode),
                                    LocalizedTexts.CPX_AP_RemoveCodesysDeviceFailed_DialogTitle,
                                    SuiteUI.Contract.Dialog.DialogIcon.Error,
                                    SuiteUI.PlugInSide.Dialog.DialogButtons.Ok)
                                .WaitEx();

                    return;
                }

                // Same order as for the master: serialize, remove, then clear the link.
                SerializeCdsObject(apInConnector, true);
                ProjectStructure?.RemoveDeviceObject(deviceObjectId);
                apInConnectorData.ParameterSet.SetOrAddValue(Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId, Guid.Empty);
                apInConnector.ImportData(apInConnectorData);
            }
        }

        /// <summary>
        /// Gate for the address, master, list and network handlers.
        /// </summary>
        private bool IsApMasterConnectedToEtherCatMaster => _ecMasterManager.Value.EcMaster != null;

        private static bool IsApConnection(IConnection connection)
        {
            return connection.SourceConnector.ConnectionType == Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId &&
                   connection.TargetConnector.ConnectionType == Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId;
        }

        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            // Leaving APSlave drops the EC slave data and the subscriptions, and entering it reads
            // the data again and subscribes again; APSlave to APSlave runs both. No CODESYS sync
            // runs here.
            if (args.OldData == OperatingMode.APSlave)
            {
                _ecSlaveData = null;
                DeregisterEvents();
            }
                

            if (args.Data == OperatingMode.APSlave)
            {
                UpdateEcSlaveData();
                RegisterEvents();
            }
        }

        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            // Removed here because DeregisterEvents does not cover the operating-mode handler.
            _messenger?.Value.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            DeregisterEvents();
        }

        private void SerializeCdsObject(IConnector connector, bool recursive)
        {
            // Nothing is stored when CodesysDeviceObjectId is missing or Guid.Empty, or when its
            // node no longer exists.
            if (!ParameterExistsAndNotDefault<Guid>(connector, Commissioning.PlugIn.ComponentData.Shared.ParameterName.CodesysDeviceObjectId))
                return;

            var parameterValue = connector.ParameterSet.GetValue<Guid>(Commissioning.PlugIn.ComponentData.Shared.ParameterName.CodesysDeviceObjectId);
            var cdsNode = ProjectStructure?.FindNode(parameterValue, true);
            if (cdsNode == null || !cdsNode.ObjectExists)
                return;

            var memoryStream = new MemoryStream();
            // The node is copied into the stream with recursive passed through. The bytes go into
            // the connector's serialized-device parameter, which DeserializeCdsObject reads.
            ProjectStructure?.CopyToStream(new[] { parameterValue }, memoryStream, recursive);
            memoryStream.Position = 0;

            var value = memoryStream.ToArray();

            connector.ParameterSet.SetValue(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveSerializedDeviceObjectParameter, value);
        }

        private bool DeserializeCdsObject(Guid masterGuid, IConnector connector)
        {
            // Runs only when serialized bytes are stored; otherwise it returns false and the
            // caller builds a new node.
            if (!ParameterExistsAndNotDefault<byte[]>(connector, EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveSerializedDeviceObjectParameter))
                return false;

            // Read bytes from binary parameter slave device component. Without use of ISO task.
            var memoryStream = new MemoryStream(connector.ParameterSet.GetValue<byte[]>(EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveSerializedDeviceObjectParameter));

            Guid newNodeGuid = Guid.Empty;

            // The stream is pasted under masterGuid. The callback keeps the id of the pasted
            // object whose parent is masterGuid, the top of the pasted subtree, because nested
            // objects have other parents.
            ProjectStructure?.PasteFromStream(memoryStream, masterGuid, args =>
            {
                if (args?.ParentNode?.ObjectGuid == masterGuid)
                {
                    newNodeGuid = args.ObjectGuid;
                }
            }, null);

            var node = ProjectStructure?.FindNode(newNodeGuid, true);
            // If no top node was found, false is returned and the bytes stay for a later attempt.
            if (node == null)
                return false;

            // The pasted node takes the component's current name, converted into a valid device
            // name.
            var deviceName = CdsNameHelper.BuildValidDeviceName(connector.Component.Name.Value);
            if (!node.Name.Equals(deviceName))
            {
                ProjectStructure?.Rename(newNodeGuid, deviceName, true);
            }

            // The new id is stored and the bytes are removed, so a serialized node is pasted back
            // at most once.
            connector.ParameterSet.SetValue(Commissioning.PlugIn.ComponentData.Shared.ParameterName.CodesysDeviceObjectId, newNodeGuid);
            connector.ParameterSet.RemoveParameters(new[] { EtherCatSlaveInConnectorParameters.CodesysEtherCatSlaveSerializedDeviceObjectParameter });

            return true;
        }

        /// <summary>
        /// A missing parameter or a default value counts as absent. Example: Guid.Empty gives
        /// false, while for byte[] the default is null, so any non-null array, even an empty one,
        /// gives true.
        /// </summary>
        private static bool ParameterExistsAndNotDefault<T>(IItemBase node, string parameterName)
        {
            if (node.ParameterSet.ContainsParameter(parameterName))
            {
                var parameterValue = node.ParameterSet.GetValue<T>(parameterName);
                if (!parameterValue.Equals(default(T)))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
