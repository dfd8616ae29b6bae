/*
 * Keeps AP addresses current while the operating mode is APMaster, by rerunning
 * ApAddressDistributor after network connects and disconnects, AP master change messages, changes
 * to watched components' engineering component lists, and device add, remove and move events. Each
 * rerun started here also raises ApAddressesAssigned. Initialize must be called after
 * OperatingModeManager is injected. It hooks these handlers only when already in APMaster, and
 * always subscribes to operating mode changes, so later switches into or out of APMaster attach or
 * detach them. Disposing unhooks the handlers.
 */
using Zallevia.Common.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;

namespace Zallevia.Plugin.CPX_AP.Logic.ApAddressDistribution
{
    public class ApAddressManager : DisposableBase, IApAddressManager, INeedMessenger, INeedDeviceComponentConfigurationManager, INeedOperatingModeManager,
        INeedApMasterComponentManager
    {
        /// <summary>
        /// Not null-checked in the constructor, unlike the distributor and component manager.
        /// </summary>
        private readonly ILazyRequest<IMessenger> _messenger;
        private readonly ILazyRequest<ApAddressDistributor> _apAddressDistributor;
        private readonly ILazyRequest<IComponentManager> _componentManager;

        /// <summary>
        /// Set at the end of Initialize, so a second call returns before registering any handler
        /// again.
        /// </summary>
        private bool _isInitialized;
        private ILazyRequest<IDeviceComponentConfigurationManager> _deviceComponentConfigurationManager;
        
        public ApAddressManager(ILazyRequest<IMessenger> messenger, ILazyRequest<ApAddressDistributor> apAddressDistributor,
            ILazyRequest<IComponentManager> componentManager)
        {
            _messenger = messenger;

            _apAddressDistributor = apAddressDistributor ?? throw new ArgumentNullException(nameof(apAddressDistributor));
            _componentManager = componentManager ?? throw new ArgumentNullException(nameof(componentManager));
        }
        
        /// <summary>
        /// Raised with null event args, so handlers must not read the args.
        /// </summary>
        public event EventHandler ApAddressesAssigned;

        public void Initialize()
        {
            if (_isInitialized)
            {
                return;
            }

            // Dereferences OperatingModeManager, so it must be injected before this call.
            if (OperatingModeManager.Value.Mode == OperatingMode.APMaster)
            {
                AssignApAddresses();
                RegisterComponentManagerEvents();
                RegisterDeviceComponentConfigurationManagerEvents();

                var activeComponent = _componentManager.Value.ComponentDataService.Component;
                // These components' engineering component lists are watched so that edits inside
                // them trigger reassignment.
                var engineeringComponents =
                    _componentManager.Value.GetNetworkComponents(activeComponent.Id,
                        ConnectionTypes.ApConnectionTypeId, false).ToArray();
                RegisterEngineeringComponentsListChanged(engineeringComponents);
                _messenger.Value.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
            }

            // Registered in every mode, which is what lets a later switch into APMaster hook up
            // the other handlers.
            _messenger?.Value.Register<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);

            _isInitialized = true;
        }

        public ILazyRequest<ILogging> Logging { get; set; }

        private void RegisterComponentManagerEvents()
        {
            _componentManager.Value.ComponentConnectedToNetwork += OnComponentConnectedToSystem;
            _componentManager.Value.ComponentDisconnectedFromNetwork += OnComponentDisconnectedFromNetwork;
        }

        private void DeregisterComponentManagerEvents()
        {
            _componentManager.Value.ComponentConnectedToNetwork -= OnComponentConnectedToSystem;
            _componentManager.Value.ComponentDisconnectedFromNetwork -= OnComponentDisconnectedFromNetwork;
        }

        private void OnOperatingModeChanged(object sender, DataChangedMessageArgs<OperatingMode> args)
        {
            // Leaving online mode unhooks the network, AP master and watched component handlers.
            // The device handlers stay attached, and each one checks the mode itself.
            if (args.OldData == OperatingMode.APMaster)
            {
                DeregisterComponentManagerEvents();
                _messenger.Value.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
                DeregisterEngineeringComponentsListChanged(_componentManager.Value.GetNetworkComponents(_componentManager.Value.ComponentDataService.Component.Id, ConnectionTypes.ApConnectionTypeId, false));
            }

            // Entering APMaster repeats the Initialize setup: it registers the handlers, assigns
            // addresses and watches the current network components' lists.
            if (args.Data == OperatingMode.APMaster)
            {
                RegisterComponentManagerEvents();
                // This call first removes any existing device subscriptions, so calling it again
                // does not duplicate them.
                RegisterDeviceComponentConfigurationManagerEvents();
                _messenger.Value.Register<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
                AssignApAddresses();
                // ToArray is needed because the registration helper takes a params array.
                RegisterEngineeringComponentsListChanged(_componentManager.Value.GetNetworkComponents(_componentManager.Value.ComponentDataService.Component.Id, ConnectionTypes.ApConnectionTypeId, false).ToArray());
            }
        }

        /// <summary>
        /// A null AP master clears every address on the network without raising
        /// ApAddressesAssigned. Any other value renumbers the network and raises the event.
        /// </summary>
        private void OnApMasterChanged(object sender, DataChangedMessageArgs<IEngineeringComponent> args)
        {
            if (args.Data == null)
            {
                _apAddressDistributor.Value.UnassignApAddresses();
            }
            else
            {
                AssignApAddresses();
            }
        }

        private void OnComponentDisconnectedFromNetwork(object sender,
            ComponentDisconnectedFromNetworkArgs componentDisconnectedFromNetworkArgs)
        {
            if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            // A connection is handled only when both its connectors are of the AP type. If either
            // end is another type, it is ignored.
            if (componentDisconnectedFromNetworkArgs.Connection.SourceConnector.ConnectionType !=
                    ConnectionTypes.ApConnectionTypeId ||
                componentDisconnectedFromNetworkArgs.Connection.TargetConnector.ConnectionType !=
                    ConnectionTypes.ApConnectionTypeId)
            {
                return;
            }

            // The keys are the disconnected components, whose list handlers are removed. The
            // values hold their engineering components, which are flattened below.
            DeregisterEngineeringComponentsListChanged(componentDisconnectedFromNetworkArgs.DisconnectedComponents.Keys);
            var disconnectedComponents = componentDisconnectedFromNetworkArgs.DisconnectedComponents.Values
                .SelectMany(x => x)
                .ToList();

            // When the AP master itself is among the disconnected components, this targeted clear
            // is skipped and the branch below decides.
            if (!disconnectedComponents.Any(y => y.IsApMasterComponent()))
            {
                //unassign ap addresses
                _apAddressDistributor.Value.UnassignApAddresses(disconnectedComponents);
            }

            // If we have a planned ap master assign addresses.
            if (ApMasterComponentManager.Value.ApMasterEngineeringComponent != null)
            {
                // Renumbers what remains on the network, so the addresses close the gap left by
                // the removed components.
                AssignApAddresses();
            }
            else
            {
                // With no planned AP master, every address left on the network is cleared instead.
                _apAddressDistributor.Value.UnassignApAddresses();
            }
        }

        private void OnComponentConnectedToSystem(object sender, ComponentConnectedToNetworkArgs componentConnectedToNetworkArgs)
        {
            if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            if (componentConnectedToNetworkArgs.Connection.SourceConnector.ConnectionType !=
                    ConnectionTypes.ApConnectionTypeId ||
                componentConnectedToNetworkArgs.Connection.TargetConnector.ConnectionType !=
                    ConnectionTypes.ApConnectionTypeId)
            {
                return;
            }

            // Addresses are assigned before the new components' lists are watched.
            AssignApAddresses();
            RegisterEngineeringComponentsListChanged(componentConnectedToNetworkArgs.ConnectedComponents.ToArray());
        }

        /// <summary>
        /// Every distributor run started by this class goes through here, so ApAddressesAssigned is
        /// raised once per run.
        /// </summary>
        private void AssignApAddresses()
        {
            _apAddressDistributor.Value.AssignApAddresses();
            ApAddressesAssigned?.Invoke(this, null);
        }

        private void RegisterEngineeringComponentsListChanged(params IComponent[] componentsToRegister)
        {
            foreach (var component in componentsToRegister)
            {
                RegisterEngineeringComponentsChanged(component);
            }
        }

        private void DeregisterEngineeringComponentsListChanged(IEnumerable<IComponent> componentsToUnregister)
        {
            foreach (var component in componentsToUnregister)
            {
                DeregisterEngineeringComponentsChanged(component);
            }
        }

        /// <summary>
        /// Removing before adding keeps a repeated registration from stacking a second handler on
        /// the same list.
        /// </summary>
        private void RegisterEngineeringComponentsChanged(IComponent component)
        {
            component.EngineeringComponents.Changed.RemoveHandler(OnEngineeringComponentsChanged);
            component.EngineeringComponents.Changed.AddHandler(OnEngineeringComponentsChanged);
        }

        private void DeregisterEngineeringComponentsChanged(IComponent component)
        {
            component.EngineeringComponents.Changed.RemoveHandler(OnEngineeringComponentsChanged);
        }

        /// <summary>
        /// Merges added and removed items into one list. If any of them matches, by Id, an
        /// engineering component of the active component, the handler returns. Otherwise it
        /// reassigns only when an AP master is planned and the master is not among the removed
        /// items. For example, removing a non-master item from another watched component while a
        /// master exists triggers reassignment.
        /// </summary>
        private void OnEngineeringComponentsChanged(object sender, ItemListEventArgs<IEngineeringComponent> e)
        {
            var activeEngineeringComponents = _componentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList();
            var changedItems = new List<IEngineeringComponent>();
            if (e.NewItems != null)
            {
                changedItems.AddRange(e.NewItems);
            }

            var disconnectedItems = new List<IEngineeringComponent>();
            if (e.OldItems != null)
            {
                // Removed items go into both lists: the Id check uses all changes, and the master
                // check uses only the removals.
                disconnectedItems.AddRange(e.OldItems.ToList());
                changedItems.AddRange(disconnectedItems);
            }

            // If any of the changed components is part of the current component, there is nothing left to be done.
            foreach (var changedItem in changedItems)
            {
                if (activeEngineeringComponents.Any(x => x.Id.Equals(changedItem.Id)))
                {
                    return;
                }
            }

            if (ApMasterComponentManager.Value.ApMasterEngineeringComponent != null &&
                disconnectedItems.All(x => !x.Id.Equals(ApMasterComponentManager.Value.ApMasterEngineeringComponent.Id)))
            {
                AssignApAddresses();
            }
        }

        /// <summary>
        /// Removing a handler that was never added has no effect on these events, so this is valid
        /// even if Initialize never hooked them.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();

            _messenger?.Value.Deregister<DataChangedMessageArgs<OperatingMode>>(MessageTypes.OperatingModeChanged, OnOperatingModeChanged);
            _messenger?.Value.Deregister<DataChangedMessageArgs<IEngineeringComponent>>(MessageTypes.ApMasterEngineeringComponentChanged, OnApMasterChanged);
            DeregisterComponentManagerEvents();
            DeregisterDeviceComponentConfigurationManagerEvents();
            DeregisterEngineeringComponentsListChanged(new List<IComponent>(1) {_componentManager.Value.ComponentDataService.Component});
        }

        /// <summary>
        /// Assigning the same reference does nothing. Otherwise the old manager's device handlers
        /// are removed before the swap, and the new manager's are hooked only in APMaster mode.
        /// Hooking reads OperatingModeManager, so that property must be set first whenever the new
        /// value is non-null.
        /// </summary>
        public ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager
        {
            get => _deviceComponentConfigurationManager;

            set
            {
                if (_deviceComponentConfigurationManager == value)
                {
                    return;
                }

                if (_deviceComponentConfigurationManager?.Value != null)
                {
                    DeregisterDeviceComponentConfigurationManagerEvents();
                }

                _deviceComponentConfigurationManager = value;
                RegisterDeviceComponentConfigurationManagerEvents();
            }
        }

        private void DeregisterDeviceComponentConfigurationManagerEvents()
        {
            if (_deviceComponentConfigurationManager?.Value == null)
            {
                return;
            }

            _deviceComponentConfigurationManager.Value.DeviceAdded -= OnDeviceAdded;
            _deviceComponentConfigurationManager.Value.DeviceRemoved -= OnDeviceRemoved;
            _deviceComponentConfigurationManager.Value.DeviceMoved -= OnDeviceMoved;
        }

        private void RegisterDeviceComponentConfigurationManagerEvents()
        {
            // Outside APMaster no device handlers are attached, so entering APMaster later
            // attaches them through OnOperatingModeChanged.
            if (_deviceComponentConfigurationManager?.Value == null || OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            DeregisterDeviceComponentConfigurationManagerEvents();
            _deviceComponentConfigurationManager.Value.DeviceAdded += OnDeviceAdded;
            _deviceComponentConfigurationManager.Value.DeviceRemoved += OnDeviceRemoved;
            _deviceComponentConfigurationManager.Value.DeviceMoved += OnDeviceMoved;
        }

        private void OnDeviceMoved(IEngineeringComponent arg1, IApDevice arg2)
        {
            // These handlers stay attached after leaving APMaster, so each one checks the mode
            // before reassigning.
            if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            AssignApAddresses();
        }

        private void OnDeviceRemoved(IEngineeringComponent arg1, IApDevice arg2)
        {
            if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            AssignApAddresses();
        }

        private void OnDeviceAdded(IEngineeringComponent arg1, IApDevice arg2)
        {
            if (OperatingModeManager.Value.Mode != OperatingMode.APMaster)
            {
                return;
            }

            AssignApAddresses();
        }

        public ILazyRequest<IOperatingModeManager> OperatingModeManager { get; set; }

        /// <summary>
        /// Read by the disconnect and list-change handlers to decide whether to renumber or clear,
        /// so it must be injected before those events fire.
        /// </summary>
        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager { get; set; }
        public IMessenger Messenger { get; set; }
    }
}
