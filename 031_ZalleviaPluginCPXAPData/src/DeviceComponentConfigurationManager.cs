/*
 * Keeps the AP devices held by the device manager in step with the engineering components of the
 * component data service, in both directions. A device is paired with an existing engineering
 * component or gets a newly created one. Each pair is stored in a DeviceMapping and wired to
 * handlers. Device edits to index, name and AP address are written to the component. Connector
 * TechAddress changes flow back to the device. Application tag parameter changes rename the
 * device, the component and the main station. Collection changes raised by the device manager
 * create, remove or move components, and inserts made here are shielded from echoing back. Every
 * structural change then recomputes the main engineering component and the terminal internal
 * connections.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using static Zallevia.Commissioning.PlugIn.ComponentData.Shared.EngineeringComponent;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.CPX_AP.Common;
using Zallevia.Plugin.CPX_AP.Data.ComponentData;
using Zallevia.Plugin.CPX_AP.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Interfaces.Messenger;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.VariantDefinition;

namespace Zallevia.Plugin.CPX_AP.Data
{
    public class DeviceComponentConfigurationManager : DisposableBase, IDeviceComponentConfigurationManager, INeedComponentManager, INeedDeviceManager, INeedPluginTypeManager, INeedDeviceFactory, INeedMessenger, INeedApDeviceDescriptionProxy
    {
        /// <summary>
        /// Parameter holding a component's position in the station. The AddDevice overload that
        /// takes a data model finds its component by this value, and device index changes are
        /// written back to it.
        /// </summary>
        private const string DeviceIndexParameterName = "DeviceIndex";
        /// <summary>
        /// Id of the device parameter holding the application tag. The device name, the component
        /// name and, for the main component, the station name are kept equal to its value.
        /// </summary>
        private const uint ApplicationTagParameterId = 20118;

        private ILogAdapter _logger;
        /// <summary>
        /// Two-way lookup between engineering components and devices. It is shared with the
        /// engineering component factory, and DeviceComponentMapping exposes it read-only.
        /// </summary>
        private readonly DeviceMapping _deviceMapping = new DeviceMapping();
        private ILazyRequest<IDeviceManager> _deviceManager;
        private IMessenger _messenger;

        private ILazyRequest<IComponentManager> _componentManager;
        private EngineeringComponentFactory _engineeringComponentFactory;

        public ILazyRequest<IApDeviceDescriptionProxy> ApDeviceDescriptionProxy { get; set; }

        public ILazyRequest<IComponentManager> ComponentManager
        {
            get => _componentManager;
            // The first assignment also seeds MainEngineeringComponent from the component data
            // service, so the tag and name handlers have a main component to compare against. At
            // that point the value must not be null.
            set
            {
                if (_componentManager == value)
                    return;

                _componentManager = value;

                if (MainEngineeringComponent == null)
                    MainEngineeringComponent = _componentManager.Value.ComponentDataService.Component.MainEngineeringComponent;
            }
        }

        public ILazyRequest<IDeviceFactory> DeviceFactory { get; set; }

        public ILazyRequest<IDeviceManager> DeviceManager
        {
            get => _deviceManager;
            // Moves the ConfigurationChanged subscription from the old manager to the new one, so
            // only one manager feeds this class. Assigning the same instance again returns early,
            // which prevents a double subscription.
            set
            {
                if (_deviceManager == value)
                    return;
                if (_deviceManager != null)
                    _deviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;

                _deviceManager = value;
                if (_deviceManager != null)
                    _deviceManager.Value.ConfigurationChanged += DeviceManagerOnConfigurationChanged;
            }
        }

        public IMessenger Messenger
        {
            get => _messenger;
            // Each distinct messenger assigned gets a registration for data-model-loaded messages.
            // Dispose deregisters only from the messenger current at that time.
            set
            {
                if (_messenger == value) return;
                _messenger = value;
                _messenger.Register<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnApDeviceDataModelLoaded);
            }
        }
        
        public ILazyRequest<IPluginTypeManager> PluginTypeManager { get; set; }

        /// <summary>
        /// The application tag parameter exists once the device's data model is loaded, so the tag
        /// handlers are attached here. Senders that are not an ApDevice are ignored.
        /// </summary>
        private void OnApDeviceDataModelLoaded(object sender, IMessageArgs args)
        {
            if (!(sender is ApDevice apDevice))
                return;

            RegisterApplicationTagHandler(apDevice.DeviceDataModel);
        }

        /// <summary>
        /// When the component data has no AP address, a warning is logged and null is still passed
        /// on, which clears the device's address.
        /// </summary>
        private void UpdateApAddress(EngineeringComponentData engCompData)
        {
            if (!engCompData.TryGetApAddress(out var apAddress))
            {
                Messenger?.Logger?.Warn($"AP address of component: {engCompData.Name} missing or null");
            }

            UpdateApAddress(engCompData.Id.Value, apAddress);
        }

        /// <summary>
        /// The device's PropertyChanged handler is detached around the write. Otherwise
        /// DeviceOnPropertyChanged would write the same address back to the component it came from.
        /// Ids with no mapped device are skipped.
        /// </summary>
        private void UpdateApAddress(Guid engCompId, ushort? apAddress)
        {
            var device = _deviceMapping.GetDeviceForEngineeringComponent(engCompId);
            if (device != null)
            {
                device.PropertyChanged -= DeviceOnPropertyChanged;
                device.ApAddress = apAddress;
                device.PropertyChanged += DeviceOnPropertyChanged;
            }
        }

        protected override void Dispose(bool disposing)
        {
            _messenger.Deregister<IMessageArgs>(MessageTypes.ApDeviceDataModelLoaded, OnApDeviceDataModelLoaded);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The logger is created on first use once Logging is set and is cached afterwards. Until
        /// then it is null, which is why most callers use the null-conditional operator.
        /// </summary>
        private ILogAdapter Logger => _logger ?? (_logger = Logging?.Value.GetLogger(GetType().ToString()));
        public ILazyRequest<ILogging> Logging { get; set; }
        /// <summary>
        /// The factory is built on first use so that it receives the component manager assigned by
        /// then. It writes into the same _deviceMapping as this class.
        /// </summary>
        private EngineeringComponentFactory EngineeringComponentFactory => _engineeringComponentFactory ?? (_engineeringComponentFactory = new EngineeringComponentFactory(_deviceMapping, ComponentManager.Value));

        public event Action<IEngineeringComponent, IApDevice> DeviceAdded;
        public event Action<IEngineeringComponent, IApDevice> DeviceRemoved;
        public event Action<IEngineeringComponent, IApDevice> DeviceMoved;

        /// <summary>
        /// For each existing engineering component, in list order, the method stores the
        /// component's list position as DeviceIndex. It then resolves the latest device description
        /// for the order code in the current UI culture and stores the default variant's module
        /// code. It imports the data back and creates a device at that index paired with the
        /// component. For example, three components get DeviceIndex 0, 1 and 2 and devices inserted
        /// at 0, 1 and 2.
        /// </summary>
        public void ApplyVirginComponentConfiguration()
        {
            var engineeringComponent = ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList();
            for (var index = 0; index < engineeringComponent.Count; index++)
            {
                var engComp = engineeringComponent[index];
                var engCompData = engComp.ExportData();
                if (engCompData.ParameterSet == null)
                    engCompData.ParameterSet = new ParameterSetData();

                // The index is written before ImportData, so the component already carries its
                // position when the device is mapped to it.
                engCompData.ParameterSet.SetOrAddValue(DeviceIndexParameterName, index);

                var orderCode = engCompData.Product.OrderCode;
                // The latest description is looked up by order code in the current UI culture,
                // with the final argument passed as true.
                var apDeviceDescription = ApDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(orderCode, CultureInfo.CurrentUICulture, true);
                engCompData.ParameterSet.SetOrAddValue(ParameterName.ApModuleCode, apDeviceDescription.ProductDefinition.GetDefaultVariantDefinition().GetModuleCode());

                engComp.ImportData(engCompData);
                AddDevice(orderCode, apDeviceDescription, engComp, engCompData, index);
            }
        }

        /// <summary>
        /// Resolves the description by module code and uses its default order code. No existing
        /// component is passed, so AddMapping creates a new one.
        /// </summary>
        public IApDevice AddDevice(uint moduleCode, int? index)
        {
            var apDeviceDescription = ApDeviceDescriptionProxy.Value.GetLatestApDeviceDescriptionForCulture(moduleCode, CultureInfo.CurrentUICulture, true);
            return AddDevice(apDeviceDescription.DefaultOrderCode, apDeviceDescription, null, null, index);
        }

        public IApDevice AddDevice(string orderCode, IApDeviceDescription apDeviceDescription, int? index)
        {
            return AddDevice(orderCode, apDeviceDescription, null, null, index);
        }

        /// <summary>
        /// Pairs a device built from a loaded data model with the component whose DeviceIndex
        /// equals index. Components without DeviceIndex are skipped, except for the AP_I product
        /// family, where such a component counts as matching, so the first one met is taken.
        /// Example: with components holding DeviceIndex 0 and 2 and an index of 2, the second
        /// component is chosen.
        /// </summary>
        public IApDevice AddDevice(IApDeviceDataModel deviceDataModel, int index)
        {
            var orderCode = deviceDataModel.CurrentVariantDefinition.GetOrderCode();
            Logger?.Debug("Adding device: " + orderCode + " ...");

            var component = ComponentManager.Value.ComponentDataService.Component;
            var componentData = component.ExportData();
            EngineeringComponentData targetEngComponent = null;
            foreach (var engCompData in componentData.EngineeringComponents)
            {
                if (!engCompData.ParameterSet.TryGetValue(DeviceIndexParameterName, out int existingIndex))
                {
                    if (deviceDataModel.ProductFamily != ApPluginType.AP_I.GetDescription())
                        continue;

                    existingIndex = index;
                }

                if (existingIndex == index)
                {
                    targetEngComponent = engCompData;
                    break;
                }
            }

            // On failure the error is logged and thrown only in debug builds outside the build
            // server and unit tests. Otherwise null is returned and no mapping is made.
            var device = DeviceFactory.Value.CreateDevice(deviceDataModel, index);
            if (device == null)
            {
                var errMsg = "Failed to create device for order code: " + orderCode;
                Logger?.Debug(errMsg);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { throw new Exception(errMsg); });
                return null;
            }

            var engineeringComponent = component.GetEngineeringComponent(targetEngComponent.Id.Value);
            AddMapping(engineeringComponent, targetEngComponent, device, index);
            return device;
        }

        /// <summary>
        /// Shared path for the public overloads. A null component makes AddMapping create a new
        /// engineering component at index.
        /// </summary>
        private IApDevice AddDevice(string orderCode, IApDeviceDescription apDeviceDescription, IEngineeringComponent correspondingComponent, EngineeringComponentData correspondingComponentData, int? index)
        {
            Logger?.Debug("Adding device: " + orderCode + " ...");

            var device = DeviceFactory.Value.CreateDevice(orderCode, apDeviceDescription, index);
            if (device == null)
            {
                var errMsg = "Failed to create device for order code: " + orderCode;
                Logger?.Debug(errMsg);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { throw new Exception(errMsg); });
                return null;
            }

            AddMapping(correspondingComponent, correspondingComponentData, device, index.Value);
            return device;
        }

        /// <summary>
        /// The order matters here. The component is created if needed. The device is then inserted
        /// into the device manager with the configuration handler detached, so the insert does not
        /// re-enter OnDeviceManagerDevicesAdded and create a second component. After that the
        /// mapping is stored, the name is synced, the handlers are attached and DeviceAdded is
        /// raised. Last, the AP address is filled in when the device has none.
        /// </summary>
        private void AddMapping(IEngineeringComponent correspondingComponent, EngineeringComponentData correspondingComponentData, IApDevice device, int index)
        {
            if (correspondingComponent == null)
            {
                // The comp data is supplied as null when adding a new component (the module) to the graph, it's only supplied when it's pre-existing in the graph
                correspondingComponent = AddEngineeringComponent(device, index);
                correspondingComponentData = correspondingComponent.ExportData();
            }

            IgnoreDeviceConfigurationChanges(() =>
            {
                _deviceManager.Value.InsertDevice(index, device);
                device.PropertyChanged += DeviceOnPropertyChanged;
            });

            // The pair is stored only when the component data carries an id.
            if (correspondingComponentData.Id.HasValue)
                _deviceMapping.AddOrUpdate(correspondingComponentData.Id.Value, correspondingComponent, device);

            UpdateDeviceNameFromComponentData(correspondingComponentData, device);

            RegisterApplicationTagHandler(device.DeviceDataModel);
            RegisterApAddressChanges(correspondingComponent);

            OnDeviceAdded(device, correspondingComponent);

            // This runs after the mapping is stored because UpdateApAddress finds the device
            // through _deviceMapping.
            if (!device.ApAddress.HasValue)
                UpdateApAddress(correspondingComponentData);

            Logger?.Debug("Successfully added device: " + correspondingComponentData.Product.OrderCode);
        }

        /// <summary>
        /// On terminals the device takes the CustomDeviceName parameter, falling back to its
        /// default name when the value is blank; a missing parameter leaves the name unchanged. On
        /// other stations only the main component's device is renamed, to the station name. The
        /// handler is detached so this name is not written back to the tag parameter and the
        /// component.
        /// </summary>
        private void UpdateDeviceNameFromComponentData(EngineeringComponentData engComp, IApDevice device)
        {
            device.PropertyChanged -= DeviceOnPropertyChanged;
            if (IsTerminal)
            {
                if (engComp.ParameterSet.TryGetValue("CustomDeviceName", out string customDeviceName))
                    device.Name = string.IsNullOrWhiteSpace(customDeviceName) ? device.DefaultName : customDeviceName;
            }
            else
            {
                // ReSharper disable once InlineTemporaryVariable
                var component = ComponentManager.Value.ComponentDataService.Component;
                if (engComp.Id == component.MainEngineeringComponent.Id)
                    device.Name = component.Name.Value;
            }

            device.PropertyChanged += DeviceOnPropertyChanged;
        }

        /// <summary>
        /// Watches the AP input connector for parameter changes, or the first AP output connector
        /// when there is no input connector. Components with neither are not watched.
        /// </summary>
        private void RegisterApAddressChanges(IEngineeringComponent engineeringComponent)
        {
            var apInConnector = engineeringComponent.GetApInConnector();
            if (apInConnector != null)
                apInConnector.ParameterSet.ParametersChanged.AddHandler(EngineeringComponentConnectorParametersChanged);
            else
            {
                var apOutConnectors = engineeringComponent.GetApOutConnectors();
                if (!apOutConnectors.Any())
                    return;

                apOutConnectors.First().ParameterSet.ParametersChanged.AddHandler(EngineeringComponentConnectorParametersChanged);
            }
        }

        /// <summary>
        /// Picks the connector the same way as RegisterApAddressChanges, so the handler is removed
        /// from the connector it was added to.
        /// </summary>
        private void DeregisterApAddressChanges(IEngineeringComponent engineeringComponent)
        {
            var apInConnector = engineeringComponent.GetApInConnector();
            if (apInConnector != null)
                apInConnector.ParameterSet.ParametersChanged.RemoveHandler(EngineeringComponentConnectorParametersChanged);
            else
            {
                var apOutConnectors = engineeringComponent.GetApOutConnectors();
                if (!apOutConnectors.Any())
                    return;

                apOutConnectors.First().ParameterSet.ParametersChanged.RemoveHandler(EngineeringComponentConnectorParametersChanged);
            }
        }


        /// <summary>
        /// Reacts only when TechAddress is among the changed parameter names. The sender is the
        /// connector's parameter set, so the component is reached through its parent connector and
        /// exported again to read the new address.
        /// </summary>
        private void EngineeringComponentConnectorParametersChanged(object sender, string[] e)
        {
            if (e.Contains("TechAddress"))
            {
                var engComp = ((IConnector)((IParameterSet)sender).ParentItem).EngineeringComponent;
                UpdateApAddress(((IEngineeringComponent)engComp).ExportData());
            }
        }

        /// <summary>
        /// Each handler is detached before it is attached. Registration can happen twice for one
        /// device, from the data-model-loaded message and from AddMapping, and this leaves one
        /// subscription per event. Devices without a tag parameter get no handlers.
        /// </summary>
        private void RegisterApplicationTagHandler(IApDeviceDataModel deviceDataModel)
        {
            var appTagPars = deviceDataModel.GetDeviceParameters(p => p.GetId() == ApplicationTagParameterId);
            var applicationTagParameter = appTagPars?.FirstOrDefault();
            if (applicationTagParameter == null)
                return;

            applicationTagParameter.ProjectValueChanged -= OnParameterValueContainerPropertyChanged;
            applicationTagParameter.OnlineValueChanged -= OnParameterValueContainerPropertyChanged;
            applicationTagParameter.PropertyChanged -= OnParameterPropertyChanged;
            applicationTagParameter.ProjectValueChanged += OnParameterValueContainerPropertyChanged;
            applicationTagParameter.OnlineValueChanged += OnParameterValueContainerPropertyChanged;
            // ReSharper disable once PossibleNullReferenceException
            applicationTagParameter.PropertyChanged += OnParameterPropertyChanged;

        }

        /// <summary>
        /// Accepts a null data model and returns early when either it or the tag parameter is
        /// missing.
        /// </summary>
        private void DeregisterApplicationTagHandler(IApDeviceDataModel deviceDataModel)
        {
            var applicationTagParameter = deviceDataModel?.GetDeviceParameters(p => p.GetId() == ApplicationTagParameterId)?.FirstOrDefault();
            if (applicationTagParameter == null)
                return;

            applicationTagParameter.ProjectValueChanged -= OnParameterValueContainerPropertyChanged;
            applicationTagParameter.OnlineValueChanged -= OnParameterValueContainerPropertyChanged;
            applicationTagParameter.PropertyChanged -= OnParameterPropertyChanged;
        }

        /// <summary>
        /// The handler is async void and runs the update on the thread pool. Exceptions are caught
        /// and logged as fatal so they do not escape to the raiser's context.
        /// </summary>
        private async void OnParameterValueContainerPropertyChanged(object source, EventArgs args)
        {
            await Task.Run(() =>
            {
                try
                {
                    ApplicationTagParameterChanged(source as IParameter);
                }
                catch (Exception e)
                {
                    Logger.Fatal($"Unexpected error in ParameterValueContainerPropertyChanged event handler. Source {source}, EventArgs {args}.", e);
                }
            });
        }

        /// <summary>
        /// Only Value changes or an empty property name are acted on. By INotifyPropertyChanged
        /// convention, an empty name means all properties changed.
        /// </summary>
        private async void OnParameterPropertyChanged(object source, EventArgs args)
        {
            if (IsValuePropertyOrDataStateChanged(args))
            {
                await Task.Run(() =>
                {
                    try
                    {
                        ApplicationTagParameterChanged(source as IParameter);
                    }
                    catch (Exception e)
                    {
                        Logger.Fatal($"Unexpected error in ParameterPropertyChanged event handler. Source {source}, EventArgs {args}.", e);
                    }
                });
            }
        }

        private static bool IsValuePropertyOrDataStateChanged(EventArgs args)
        {
            // Any EventArgs that is not a PropertyChangedEventArgs yields false.
            return (args is PropertyChangedEventArgs changedEventHandler) && (changedEventHandler.PropertyName == "Value" || string.IsNullOrEmpty(changedEventHandler.PropertyName));
        }

        /// <summary>
        /// Finds the mapping entry whose device data model id equals the parameter's. First throws
        /// when no entry matches, and the calling handlers catch and log that. A null tag value
        /// changes nothing. An empty value keeps the device name, sets the component name to empty
        /// and, for the main component, sets the station name to the device name. Example: a tag of
        /// "Valve1" on the main component's device renames the device, the component and the
        /// station to "Valve1".
        /// </summary>
        private void ApplicationTagParameterChanged(IParameter parameter)
        {
            var mapping = DeviceComponentMapping.First(entry => entry.Value.DeviceDataModel.DataModelId.Equals(parameter.DataModelId));
            var engComp = mapping.Key;
            var device = mapping.Value;
            var parameterValue = parameter.GetAs<string>();
            if (parameterValue == null)
                return;

            // Comparing first avoids writing an unchanged name. This matters because setting
            // device.Name runs DeviceOnPropertyChanged, which writes the tag parameter and the
            // component name again.
            if (!parameterValue.Equals(device.Name))
                device.Name = !string.IsNullOrEmpty(parameterValue) ? parameterValue : device.Name;

            if (!parameterValue.Equals(engComp.Name.Value))
                engComp.Name = new LocalizedString(parameterValue);

            if (MainEngineeringComponent.Id.Equals(engComp.Id))
            {
                var componentName = _componentManager.Value.ComponentDataService.Component.Name.Value;
                if (!parameterValue.Equals(componentName))
                {
                    _componentManager.Value.ComponentDataService.Component.SetName(string.IsNullOrEmpty(parameterValue) ? new LocalizedString(device.Name) : new LocalizedString(parameterValue));
                }
            }
        }

        public IEngineeringComponent GetEngineeringComponent(IApDevice device)
        {
            return _deviceMapping.GetEngineeringComponent(device);
        }

        public IApDevice GetDevice(Guid engineeringComponentId)
        {
            return _deviceMapping.GetDeviceForEngineeringComponent(engineeringComponentId);
        }

        /// <summary>
        /// Recomputed by UpdateMainEngineeringComponent after every structural change.
        /// </summary>
        public IEngineeringComponent MainEngineeringComponent { get; private set; }

        public IReadOnlyDictionary<IEngineeringComponent, IApDevice> DeviceComponentMapping => _deviceMapping.ComponentDeviceMapping;

        /// <summary>
        /// Mirrors device edits onto the paired component. Index goes to DeviceIndex. Name goes to
        /// the tag parameter, the CustomDeviceName parameter and the component name. ApAddress goes
        /// to the component's AP address. All other properties are ignored.
        /// </summary>
        private void DeviceOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(IApDevice.Index))
            {
                var device = (IApDevice)sender;
                ((IEngineeringComponent)GetEngineeringComponent(device)).ParameterSet.SetOrAddValue(DeviceIndexParameterName, device.Index);
            }
            else if (e.PropertyName == nameof(IApDevice.Name))
            {
                var device = (IApDevice)sender;
                var engCopmonent = GetEngineeringComponent(device);
                var nameParameter = device.GetDeviceParameters(p => p.GetId() == ApplicationTagParameterId)?.FirstOrDefault();
                nameParameter?.SetAs(device.Name);

                engCopmonent.ParameterSet.SetOrAddValue("CustomDeviceName", device.Name);
                engCopmonent.Name = new LocalizedString(device.Name);
            }
            else if (e.PropertyName == nameof(IApDevice.ApAddress))
            {
                var device = (IApDevice)sender;
                GetEngineeringComponent(device).SetApAddress(device.ApAddress);
            }
        }

        /// <summary>
        /// The mapping entry is removed before the component manager is asked to remove the
        /// component. If that request fails, the entry is restored and false is returned.
        /// </summary>
        private bool RemoveEngineeringComponent(IApDevice device)
        {
            // ReSharper disable once PossibleNullReferenceException
             var engineeringComponent = GetEngineeringComponent(device);
            var engineeringComponentId = engineeringComponent.Id;
            var mapping = _deviceMapping.Remove(engineeringComponentId);

            var result = ComponentManager.Value.RemoveEngineeringComponent(engineeringComponentId);
            if (!result)
            {
                _deviceMapping.Add(engineeringComponentId, mapping);
                var errMsg = "Failed to remove component for device: " + device.DisplayName;
                Logger?.Debug(errMsg);
                DebugHelper.IfDebugAndNotBuildServerOrUnitTest(() => { throw new Exception(errMsg); });
                return false;
            }

            // Deregistration, main component update and events run only when removal succeeded.
            DeregisterApAddressChanges(engineeringComponent);
            DeregisterApplicationTagHandler(device.DeviceDataModel);
            
            UpdateMainEngineeringComponent();

            var terminalInterfaceComp = GetTerminalInterfaceComponent();
            // Internal connections are rebuilt from index 0 only when the removed id equals the id
            // of the first component still in the list.
            if (engineeringComponentId == terminalInterfaceComp?.Id)
                TerminalComponentInternalConnectionsHandler.RecreateTerminalInternalConnections(
                    ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList(), terminalInterfaceComp, 0, Messenger?.Logger);

            DeviceRemoved?.Invoke(engineeringComponent, device);

            return result;
        }

        /// <summary>
        /// The component is created and added through the factory, which records the pairing in the
        /// shared mapping. The AP address watch is then registered, the main component is
        /// recomputed and the terminal internal connections are rebuilt for the given index.
        /// DeviceIndex is written last and returned with the component.
        /// </summary>
        private IEngineeringComponent AddEngineeringComponent(IApDevice device, int index)
        {
            var result = EngineeringComponentFactory.CreateAndAddEngineeringComponent(device, index);

            RegisterApAddressChanges(result);

            UpdateMainEngineeringComponent();

            TerminalComponentInternalConnectionsHandler.RecreateTerminalInternalConnections(
                ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList(), GetTerminalInterfaceComponent(), index, Messenger?.Logger);
            
            result.ParameterSet.SetOrAddValue(DeviceIndexParameterName, index);

            return result;
        }

        /// <summary>
        /// Virtual so subclasses can act on or replace raising DeviceAdded.
        /// </summary>
        protected virtual void OnDeviceAdded(IApDevice device, IEngineeringComponent engineeringComponent)
        {
            DeviceAdded?.Invoke(engineeringComponent, device);
        }

        #region Device Manager

        /// <summary>
        /// Translates device manager collection changes into component changes. Replace and Reset
        /// actions throw NotImplementedException. For Move, only the first new item is used.
        /// </summary>
        private void DeviceManagerOnConfigurationChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    OnDeviceManagerDevicesAdded(e.NewItems.Cast<IApDevice>());
                    break;
                case NotifyCollectionChangedAction.Remove:
                    OnDeviceManagerDevicesRemoved(e.OldItems.Cast<IApDevice>());
                    break;
                case NotifyCollectionChangedAction.Move:
                    OnDeviceManagerDeviceMoved((IApDevice) e.NewItems[0], e.OldStartingIndex, e.NewStartingIndex);
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Handles devices added by the device manager itself. Inserts made through AddMapping run
        /// with this handler detached and never arrive here. A null component from
        /// AddEngineeringComponent raises ExternalException and stops the loop for the remaining
        /// devices.
        /// </summary>
        private void OnDeviceManagerDevicesAdded(IEnumerable<IApDevice> apDevices)
        {
            foreach (var apDevice in apDevices)
            {
                var engComp = AddEngineeringComponent(apDevice, apDevice.Index);
                if (engComp == null)
                    throw new ExternalException("Failed to add engineering component for device: " + apDevice.DisplayName);

                apDevice.PropertyChanged += DeviceOnPropertyChanged;
                UpdateApAddress(engComp.ExportData());
                RegisterApplicationTagHandler(apDevice.DeviceDataModel);

                OnDeviceAdded(apDevice, engComp);
            }
        }

        /// <summary>
        /// The property handler is detached before removal so the device no longer writes into its
        /// component. A failed removal throws, and the remaining devices in the batch are not
        /// processed.
        /// </summary>
        private void OnDeviceManagerDevicesRemoved(IEnumerable<IApDevice> apDevices)
        {
            foreach (var apDevice in apDevices)
            {
                apDevice.PropertyChanged -= DeviceOnPropertyChanged;
                var result = RemoveEngineeringComponent(apDevice);
                if(!result)
                    throw new ExternalException("Failed to remove engineering component for device: " + apDevice.DisplayName);
            }
        }

        /// <summary>
        /// The component list is moved to match the device order. Internal connections are then
        /// rebuilt from the lower of the two indices, because every position between them shifted.
        /// Example: a move from 4 to 1 refreshes from 1.
        /// </summary>
        private void OnDeviceManagerDeviceMoved(IApDevice apDevice, int oldIndex, int newIndex)
        {
            var result = ComponentManager.Value.MoveEngineeringComponent(oldIndex, newIndex);
            if (!result)
                throw new Exception($"Failed to move engineering component from: {oldIndex} -> {newIndex}");

            // ReSharper disable once PossibleNullReferenceException
            var engineeringComponent = GetEngineeringComponent(apDevice);

            UpdateMainEngineeringComponent();

            var refreshInterconnectionIndex = (newIndex < oldIndex) ? newIndex : oldIndex;
            TerminalComponentInternalConnectionsHandler.RecreateTerminalInternalConnections(
                ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList(), GetTerminalInterfaceComponent(), refreshInterconnectionIndex, Messenger?.Logger);

            DeviceMoved?.Invoke(engineeringComponent, apDevice);
        }

        #endregion

        #region MainEngineeringComponent

        /// <summary>
        /// Returns null when the station is not a terminal or has no components. Otherwise it
        /// returns the first component in the list.
        /// </summary>
        private IEngineeringComponent GetTerminalInterfaceComponent()
        {
            if (!IsTerminal)
                return null;

            var currentComponents = ComponentManager.Value.ComponentDataService.Component.EngineeringComponents.Items.ToList();
            if (!currentComponents.Any())
                return null;

            return currentComponents.FirstOrDefault();
        }

        /// <summary>
        /// The main component is the first mapped component whose device is an AP master type,
        /// otherwise the first mapping key; it is null when the mapping is empty. It is assigned to
        /// the component data only when its id differs from the current main component's id.
        /// </summary>
        private void UpdateMainEngineeringComponent()
        {
            var mapping = DeviceComponentMapping;

            var actualMainEngineeringComponent = mapping.FirstOrDefault(x => x.Value.IsApMasterDeviceType).Key;
            var newMainEngineeringComponent = actualMainEngineeringComponent ?? mapping.Keys.FirstOrDefault();

            SetEpliDeviceInPort(mapping, actualMainEngineeringComponent);
            
            if (!Equals(ComponentManager.Value.ComponentDataService.Component.MainEngineeringComponent?.Id, newMainEngineeringComponent?.Id))
            {
                ComponentManager.Value.ComponentDataService.Component.AssignMainEngineeringComponent(newMainEngineeringComponent?.Id);
                MainEngineeringComponent = newMainEngineeringComponent;
            }
        }

        private void SetEpliDeviceInPort(IReadOnlyDictionary<IEngineeringComponent, IApDevice> mapping, IEngineeringComponent apMasterDeviceEngineeringComponent)
        {
            // Only the first EPLI device found in the mapping is handled.
            var epliDeviceEngineeringComponent = mapping.FirstOrDefault(x => x.Value.IsEPLIDevice()).Key;
            if (epliDeviceEngineeringComponent != null)
            {
                // With a master present, the EPLI input connector is disconnected and disabled.
                // Without one it is enabled.
                var epliInConnection = epliDeviceEngineeringComponent.GetApInConnector();
                if (apMasterDeviceEngineeringComponent != null)
                {
                    RemoveEpliCurrentInConnection(epliDeviceEngineeringComponent);
                    epliInConnection.Enabled = false;
                }
                else
                    epliInConnection.Enabled = true;
            }
        }

        /// <summary>
        /// Removes every graph connection in which the EPLI component is the source or the target
        /// through an Ap-role connector. The removals are started without being awaited, and only
        /// faulted ones are logged.
        /// </summary>
        private void RemoveEpliCurrentInConnection(IEngineeringComponent epliEngineeringComponent)
        {
            if (epliEngineeringComponent.HasConnections)
            {
                var graphManager = (IComponentDataService2) ComponentManager.Value.ComponentDataService;
                // The connection collection is copied with ToList so that removals do not alter
                // the collection being enumerated.
                foreach (var connection in graphManager.ComponentGraph.Connections.ToList())
                {
                    if ((connection.SourceConnector.Role == ConnectorRole.Ap
                         && connection.SourceEngineeringComponent.Id == epliEngineeringComponent.Id)
                        || (connection.TargetConnector.Role == ConnectorRole.Ap 
                            && connection.TargetEngineeringComponent.Id == epliEngineeringComponent.Id))
                    {
                        graphManager.RemoveConnectionAsync(connection.Id).ContinueWith(t => Logger?.Error($"Failed to remove EPLI AP connection: {t.Exception}"), TaskContinuationOptions.OnlyOnFaulted);
                    }
                }
            }
        }

        private bool IsTerminal
        {
            get
            {
                // A station counts as a terminal when its main component's order code starts with
                // the AP_A description.
                if (PluginTypeManager.Value.Type == ApPluginType.AP_I)
                    return ComponentManager.Value.ComponentDataService.Component.MainEngineeringComponent.Product.OrderCode.StartsWith(ApPluginType.AP_A.GetDescription());

                // AP_A, AP_E, VTUX and VTOM stations are terminals. Any other plugin type is not.
                return PluginTypeManager.Value.Type == ApPluginType.AP_A ||
                       PluginTypeManager.Value.Type == ApPluginType.AP_E ||
                       PluginTypeManager.Value.Type == ApPluginType.VTUX ||
                       PluginTypeManager.Value.Type == ApPluginType.VTOM;
            }
        }
        
        #endregion
        
        /// <summary>
        /// Runs an action with the device manager's ConfigurationChanged handler detached and
        /// always reattaches it in finally. Exceptions from the action are logged and rethrown to
        /// the caller.
        /// </summary>
        private void IgnoreDeviceConfigurationChanges(Action action)
        {
            try
            {
                _deviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;

                action.Invoke();
            }
            catch (Exception ex)
            {
                var errMsg = $"An error occurred while ignoring device configuration changes: {ex}";
                Logger?.Error(errMsg);
                throw;
            }
            finally
            {
                _deviceManager.Value.ConfigurationChanged += DeviceManagerOnConfigurationChanged;
            }
        }

        /// <summary>
        /// Detaches the device manager's ConfigurationChanged handler once the base class has
        /// released its managed resources.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _deviceManager.Value.ConfigurationChanged -= DeviceManagerOnConfigurationChanged;
        }
    }
}
