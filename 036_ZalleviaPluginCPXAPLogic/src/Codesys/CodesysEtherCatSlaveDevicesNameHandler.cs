/*
 * Keeps the names of CODESYS EtherCAT device nodes in step with the names of AP devices and AP
 * network components. Property setters wire up event handlers: DeviceManager subscribes to device
 * collection and name changes, and ComponentManager subscribes to network connect, disconnect and
 * component name changes, but only on the AP master. A name change runs from DevicePropertyChanged
 * or ComponenPropertyChanged into HandleNameChange, then into SetCodesysDeviceName, which finds
 * the device object id and renames the project node. ApMasterComponentManager must be set before
 * ComponentManager, and DeviceComponentConfigurationManager before DeviceManager, because those
 * setters read them.
 */
using Zallevia.Common.Contract;
using IComponent = Zallevia.ComponentData.Contract.IComponent;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Zallevia.CoDeSys.Contract;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.UI.WPF.Interfaces.HostDialogService;
using Zallevia.Commissioning.PlugIn.ComponentData.Shared;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Localization;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Plugin.CPX_AP.Logic.Codesys
{
    /// <summary>
    ///     Adopts the given device name to the EtherCat slave device within Codesys.
    /// </summary>
    internal class CodesysEtherCatSlaveDevicesNameHandler : DisposableBase, INeedDeviceManager,
        INeedDeviceComponentConfigurationManager, 
        INeedCodesys, INeedEcMasterManager, INeedApMasterComponentManager,
        INeedComponentManager, INeedHostDialogService
    {
        /// <summary>
        /// Taken once from the generic CODESYS instance and used to turn raw names into valid
        /// device names. HandleNameChange returns early when it is null.
        /// </summary>
        private readonly ICdsNameHelper _cdsNameHelper;
        private ILazyRequest<IComponentManager> _componentManager;
        private ILazyRequest<IDeviceManager> _deviceManager;
        private ICdsProjectStructure _projectStructure;

        public CodesysEtherCatSlaveDevicesNameHandler(ILazyRequest<IGenericCoDeSys> genericCodesys)
        {
            _cdsNameHelper = genericCodesys.Value.GetInstance<ICdsNameHelper>();
        }

        private ICdsProjectStructure ProjectStructure
        {
            get
            {
                // Caches the first non-null project structure. While the chain still yields null,
                // each access tries again; once a value is found, it is kept for the life of this
                // instance.
                return _projectStructure ?? (_projectStructure = Codesys?.Value?.ProjectManager?.ProjectStructure);
            }
        }

        public ILazyRequest<IApMasterComponentManager> ApMasterComponentManager
        {
            get; set;
        }

        public ILazyRequest<Zallevia.CoDeSys.Contract.ICoDeSys> Codesys
        {
            get; set;
        }

        public ILazyRequest<IComponentManager> ComponentManager
        {
            get { return _componentManager; }
            set
            {
                // Handlers are taken off the previous manager before the swap, so its events stop
                // arriving here. They are then attached to the new one.
                DeregisterEventHandlersFromComponentManager();
                _componentManager = value;
                RegisterEventHandlersForComponentManager();
            }
        }

        private void RegisterEventHandlersForComponentManager()
        {
            // Nothing is wired when no manager is set or this instance is not the AP master.
            // ApMasterComponentManager.Value is read here, so it must already be assigned.
            if (_componentManager == null || !((INeedApMasterComponentManager)this).ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }
            _componentManager.Value.ComponentConnectedToNetwork += ComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork += ComponentDisconnectedFromNetwork;
            // Components that are already on this component's AP network get the name handler now,
            // because ComponentConnectedToNetwork only reports components that join later.
            foreach (var component in _componentManager.Value.GetNetworkComponents(
                         _componentManager.Value.ComponentDataService.Component.Id,
                         Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId))
            {
                component.PropertyChanged.AddHandler(ComponenPropertyChanged);
            }
        }

        private void DeregisterEventHandlersFromComponentManager()
        {
            // Uses the same master check as registration, so unwiring only runs in the same case
            // that wiring did.
            if (_componentManager == null || !(this as INeedApMasterComponentManager).ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }
            _componentManager.Value.ComponentConnectedToNetwork -= ComponentConnectedToNetwork;
            _componentManager.Value.ComponentDisconnectedFromNetwork -= ComponentDisconnectedFromNetwork;
            foreach (var component in _componentManager.Value.GetNetworkComponents(
                         _componentManager.Value.ComponentDataService.Component.Id,
                         Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId))
            {
                component.PropertyChanged.RemoveHandler(ComponenPropertyChanged);
            }
        }
        public  ILazyRequest<IDeviceComponentConfigurationManager> DeviceComponentConfigurationManager
        {
            get; set;
        }

        public ILazyRequest<IDeviceManager> DeviceManager
        {
            get { return _deviceManager; }
            set
            {
                // deregister events for former device manager
                if (_deviceManager != null)
                {
                    _deviceManager.Value.ConfigurationChanged -= DeviceConfigurationChanged;
                    // DeviceManager still returns the former manager here, because _deviceManager
                    // is replaced only below.
                    foreach (var device in DeviceManager.Value.Devices)
                    {
                        device.PropertyChanged -= DevicePropertyChanged;
                    }
                }

                _deviceManager = value;

                //register events for new device manager
                if (_deviceManager != null)
                {
                    _deviceManager.Value.ConfigurationChanged += DeviceConfigurationChanged;
                    foreach (var device in DeviceManager.Value.Devices)
                    {
                        // DeviceComponentConfigurationManager is read here, so it must be set
                        // before DeviceManager. The exported component data is only inspected; it
                        // is not imported back.
                        var engComponentData = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(device).ExportData();
                        var isApIslave = IsAPISlave(engComponentData);
                        // Only devices that are not AP slaves, meaning they have no incoming
                        // non-backplane AP connector, get the name handler when the manager is
                        // first set.
                        if (!isApIslave)
                        {
                            device.PropertyChanged += DevicePropertyChanged;
                        }
                    }
                }
            }
        }

        public ILazyRequest<IEcMasterManager> EcMasterManager { get; set; }

        private void ComponentDisconnectedFromNetwork(object sender, ComponentDisconnectedFromNetworkArgs e)
        {
            if (!((INeedApMasterComponentManager)this).ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }
            // Each disconnected component is the Key of a pair. The handler is removed only when
            // the event has any handlers attached.
            foreach (var pair in e.DisconnectedComponents)
            {
                if (pair.Key.PropertyChanged.AnyHandlers())
                {
                    pair.Key.PropertyChanged.RemoveHandler(ComponenPropertyChanged);
                }
            }
        }

        private void ComponentConnectedToNetwork(object sender, ComponentConnectedToNetworkArgs e)
        {
            if (!((INeedApMasterComponentManager)this).ApMasterComponentManager.Value.IsCurrentInstanceApMaster)
            {
                return;
            }
            foreach (var component in e.ConnectedComponents)
            {
                // Removing the handler first means a component reported as connected twice still
                // ends up with a single subscription.
                if (component.PropertyChanged.AnyHandlers())
                {
                    component.PropertyChanged.RemoveHandler(ComponenPropertyChanged);
                }
                component.PropertyChanged.AddHandler(ComponenPropertyChanged);
            }
        }

        /// <summary>
        /// Renames the Codesys device of the given engineering component; shows an error dialog on failure
        /// </summary>
        internal void SetCodesysDeviceName(string name, string defaultName, IEngineeringComponent associatedEngineeringComponent)
        {
            Guid deviceObjectId;
            // The AP master reads the node id from its own parameter set. Every other component
            // takes it from its first incoming AP connector, and First throws when there is no
            // such connector.
            if (IsTerminalMaster(associatedEngineeringComponent))
            {
                deviceObjectId = associatedEngineeringComponent.ParameterSet.GetValue<Guid>("ApMasterEcModuleDeviceObjectId");
            }
            else
            {
                deviceObjectId = associatedEngineeringComponent
                    .Connectors
                    .GetConnectors(null, ConnectorRole.In, (Guid?)Zallevia.Commissioning.PlugIn.ComponentData.Shared.ConnectionTypes.ApConnectionTypeId)
                    .First()
                    .ParameterSet.GetValue<Guid>(Zallevia.Commissioning.PlugIn.ComponentData.Shared.Connector.ParameterName.CoDeSys.DeviceObjectId);
            }
            // When no node is found, actualName is null, so the comparison only returns early if
            // name is also null.
            var actualName = ProjectStructure.FindNode(deviceObjectId, true)?.Name;
            if (actualName == name)
            {
                return; // do not spam action log with name change actions
            }

            string validName;
            var prefix = "";
            // A blank or whitespace-only name falls back to defaultName, which HandleNameChange
            // fills with the product order code. Trim throws when name is null.
            if (string.IsNullOrEmpty(name.Trim()))
            {
                validName =  _cdsNameHelper.BuildValidDeviceName(prefix + defaultName);
            }
            else
            {
                validName = _cdsNameHelper.BuildValidDeviceName(prefix + name);
            }
            // Checked again after the name is made valid: if the helper turns the entered name
            // into the node's current name, no rename is done.
            if (actualName == validName)
            {
                return; // do not spam action log with name change actions
            }
            var device = ProjectStructure.FindNode(deviceObjectId, true);
            // Counts as failed when the node is missing, or when Rename returns false and the
            // node's name still differs. If Rename returns false but the node already has the
            // valid name, that is treated as success.
            if (device == null || !(ProjectStructure.Rename(deviceObjectId, validName, false) ||  device.Name.Equals(validName)))
            {
                // When no dialog service factory is set, a failure passes silently. WaitEx blocks
                // this call until the dialog is done, and the same text is used for both title and
                // message.
                var dialogService = HostDialogService?.Invoke();
                dialogService?.ShowMessageDialogAsync(LocalizedTexts.CPX_AP_RenameCodesysEtherCatModuleFailed_DialogText,
                    LocalizedTexts.CPX_AP_RenameCodesysEtherCatModuleFailed_DialogText, DialogIcon.Error,
                    DialogButtons.Ok).WaitEx();
            }
        }

        private bool IsTerminalMaster(IEngineeringComponent engineeringComponent)
        {
            // Returns false when no AP master component exists. Otherwise it compares by Id.
            return ((INeedApMasterComponentManager)this).ApMasterComponentManager.Value.ApMasterEngineeringComponent != null &&
                   ((INeedApMasterComponentManager)this).ApMasterComponentManager.Value.ApMasterEngineeringComponent.Id == engineeringComponent.Id;
        }

        private bool IsAPISlave(EngineeringComponentData engcompdata)
        {
            // A device counts as an AP slave when any incoming AP connector is not a backplane
            // connector.
            return engcompdata.Connectors.Any(x => x.Role == ConnectorRole.In &&
                                                   x.ConnectionType == ConnectionTypes.ApConnectionTypeId &&
                                                   !x.IsBackplaneConnector());
        }

        private void DevicePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only changes to Name are handled. The sender is cast directly, so it must be an
            // IApDevice.
            if (!Equals(e.PropertyName, nameof(IApDevice.Name)))
            {
                return;
            }
            var device = (IApDevice)sender;
            var associatedEngineeringComponent = DeviceComponentConfigurationManager.Value.GetEngineeringComponent(device);
            HandleNameChange(device.Name, associatedEngineeringComponent);
        }

        private void ComponenPropertyChanged(object sender, string name)
        {
            if (!Equals(name, nameof(IComponent.Name)))
            {
                return;
            }
            var component = (IComponent)sender;
            var associatedEngineeringComponent = component.MainEngineeringComponent;
            // The component name is passed through ToString before it is used as the new device
            // name.
            HandleNameChange(component.Name.ToString(), associatedEngineeringComponent);
        }

        private void HandleNameChange(string newName, IEngineeringComponent engineeringComponent)
        {
            //Codesys not available
            if (EcMasterManager.Value.EcMaster == null)
            {
                return;
            }

            // no Codesys package loaded
            if (Codesys?.Value == null || _cdsNameHelper == null || ProjectStructure == null)
            {
                return;
            }

            // The product order code serves as the fallback name when the new name is blank.
            SetCodesysDeviceName(newName, engineeringComponent.Product.OrderCode, engineeringComponent);
        }

        private void DeviceConfigurationChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Only Add, Remove and Replace are handled; Reset and Move leave the subscriptions as
            // they are.
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var device in e.NewItems.Cast<IApDevice>())
                    {
                        device.PropertyChanged += DevicePropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var device in e.OldItems.Cast<IApDevice>())
                    {
                        device.PropertyChanged -= DevicePropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (var device in e.OldItems.Cast<IApDevice>())
                    {
                        // better safe than sorry
                        device.PropertyChanged -= DevicePropertyChanged;
                    }
                    // Old items are unsubscribed before new ones are subscribed, so a device that
                    // appears in both lists ends up subscribed once.
                    foreach (var device in e.NewItems.Cast<IApDevice>())
                    {
                        device.PropertyChanged += DevicePropertyChanged;
                    }
                    break;
            }
        }

        /// <summary>
        /// Factory for the dialog service used to report rename failures. It is invoked on each
        /// failure and may be left null.
        /// </summary>
        public Func<IToolHostDialogService> HostDialogService { get; set; }
    }
}
