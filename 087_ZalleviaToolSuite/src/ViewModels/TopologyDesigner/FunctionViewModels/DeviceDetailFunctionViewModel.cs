/*
 * Shows the details of one component: its engineering components as a list of device texts, its
 * connectors as "name (role)" strings, and its connection adapter's state as status text and
 * flags. The constructor subscribes to change events on the component, its engineering-component
 * collection, each engineering component, the component's metadata and the component manager. Each
 * handler either rebuilds a list or raises property-changed notifications. The adapter is picked
 * up when the component's ConnectionServiceAdapter property changes, or when the metadata reports
 * tool objects and the component tool exists. Dispose detaches the handlers it added, and it also
 * runs when the manager reports this component's tool is being destroyed.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Extensions.ComponentData;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Properties;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.UILogic;
using Zallevia.SuiteFundamentals.Presentation;
using Zallevia.Theme.Infrastructure;
using GongSolutions.Wpf.DragDrop.Utilities;
using Zallevia.ToolSuite.Core.Extensions;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.TopologyEditor.ViewModels;
using Zallevia.ToolSuite.TopologyEditor.ViewModels.AutomationIds;

namespace Zallevia.ToolSuite.ViewModels.TopologyDesigner.FunctionViewModels
{
    public class DeviceDetailFunctionViewModel : BaseListItemFunctionViewModel
    {
        private readonly SystemInstances _systemInstances;
        private readonly SuiteComponent _component;
        /// <summary>
        /// Captured from the thread that runs the constructor; both list refreshes compare against
        /// this dispatcher and repost themselves to it when called from another thread.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private bool _isDeviceListExpanded;
        private bool _isConnectorListExpanded;
        /// <summary>
        /// The adapter whose PropertyChanged is currently subscribed. While it is null, the status
        /// reads disconnected, IsDisconnected is true and ConnectionRoute falls back to the
        /// component's own connection string.
        /// </summary>
        private IConnectionServiceAdapter _deviceConnectionService;

        public DeviceDetailFunctionViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel, SystemInstances systemInstances, SuiteComponent component)
            : base(functionHost, previousFunctionViewModel, HomeAutomationIds.DeviceDetailsItemId)
        {
            _systemInstances = systemInstances;
            _component = component;

            _component.PropertyChanged += _component_PropertyChanged;

            _component.EngineeringComponents.Changed += EngineeringComponents_Changed;
            _component.EngineeringComponents.ConnectorsChanged += EngineeringComponents_ConnectorsChanged;

            Title = Resources.Suite_DeviceDetails;

            // The adapter field is still null here, so this sets the status to the disconnected
            // text.
            RefreshConnectionStatus();

            DeviceList = new ObservableCollection<string>();
            IsDeviceListExpanded = false;

            // ConnectorList must exist before RefreshConnectorList runs below, because that method
            // clears and refills it; DeviceList likewise must exist before RefreshEngineeringData
            // at the end.
            ConnectorList = new ObservableCollection<string>();
            ToggleConnectorListCommand = new RelayCommand(ToggleConnectorList);
            IsConnectorListExpanded = false;
            RefreshConnectorList();

            _component.MetaData.PropertyChanged += ToolObjectInComponentChanged;

            // Listen for "destroying" the tool since the component tool does not exist anymore
            // once the disconnect operation is called.
            // The user interface does not refresh until the whole 'component tool creation' 
            // process is finished. Device / Desktop tools may take a longer time here (or even longer)!
            // However, dtm can be destroyed earlier which leads to a user interface that is not refreshed.
            // Soloution: Listen for the destroy message!
            _systemInstances.ComponentManager.ComponentToolDestroying += ComponentManagerOnComponentToolDestroying;

            // Only the engineering components present now are hooked here; ones added later are
            // hooked in EngineeringComponents_Changed.
            foreach (var engineeringComponent in component.EngineeringComponents)
            {
                engineeringComponent.PropertyChanged += EngineeringComponent_PropertyChanged;
            }

            RefreshEngineeringData();
        }

        private void _component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a non-null adapter is taken over; if the property becomes null, the previous
            // adapter stays in the field and stays subscribed.
            if (e.PropertyName == nameof(SuiteComponent.ConnectionServiceAdapter) && _component.ConnectionServiceAdapter != null)
            {
                // The handler is detached from the previous adapter first, so it stops raising
                // into this view model and the handler is not attached twice if the same instance
                // is assigned again.
                if (_deviceConnectionService != null)
                {
                    _deviceConnectionService.PropertyChanged -= DeviceConnectionServiceOnPropertyChanged;
                }
                
                _deviceConnectionService = _component.ConnectionServiceAdapter;
                _deviceConnectionService.PropertyChanged += DeviceConnectionServiceOnPropertyChanged;
            }
        }

        private void EngineeringComponents_ConnectorsChanged(object sender, ComponentData.Contract.ItemListEventArgs<ComponentData.Connector> e)
        {
            RefreshConnectorList();
        }

        private void EngineeringComponents_Changed(object sender, ComponentData.Contract.ItemListEventArgs<ComponentData.EngineeringComponent> e)
        {
            // Replace and Remove detach the handler from OldItems, Add attaches it to NewItems,
            // and Clear does both; any other action changes no subscriptions.
            switch (e.Action)
            {
                case ComponentData.Contract.ItemListChangeAction.Add:
                    {
                        foreach (var newItem in e.NewItems)
                            newItem.PropertyChanged += EngineeringComponent_PropertyChanged;

                        break;
                    }
                case ComponentData.Contract.ItemListChangeAction.Replace:
                case ComponentData.Contract.ItemListChangeAction.Remove:
                    {
                        foreach (var oldItem in e.OldItems)
                            oldItem.PropertyChanged -= EngineeringComponent_PropertyChanged;
                        
                        break;
                    }
                case ComponentData.Contract.ItemListChangeAction.Clear:
                    {
                        foreach (var oldItem in e.OldItems)
                            oldItem.PropertyChanged -= EngineeringComponent_PropertyChanged;
                        
                        foreach (var newItem in e.NewItems)
                            newItem.PropertyChanged += EngineeringComponent_PropertyChanged;
                        
                        break;
                    }
            }

            // Runs after every action, including ones the switch does not match, so the device
            // list always reflects the collection after a change.
            RefreshEngineeringData();
        }

        /// <summary>
        /// Any property change on any engineering component rebuilds the whole DeviceList rather
        /// than updating one entry.
        /// </summary>
        private void EngineeringComponent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            RefreshEngineeringData();
        }

        protected override void Dispose(bool disposing)
        {
            // The component's handlers are removed only if a component is set; the adapter and
            // component-manager handlers below are removed regardless.
            if (_component != null)
            {
                _component.EngineeringComponents.Changed -= EngineeringComponents_Changed;
                _component.MetaData.PropertyChanged -= ToolObjectInComponentChanged;
                _component.PropertyChanged -= _component_PropertyChanged;

                _component.EngineeringComponents.ConnectorsChanged -= EngineeringComponents_ConnectorsChanged;

                foreach (var engineeringComponent in _component.EngineeringComponents)
                {
                    engineeringComponent.PropertyChanged -= EngineeringComponent_PropertyChanged;
                }
            }
            
            if (_deviceConnectionService != null)
            {
                _deviceConnectionService.PropertyChanged -= DeviceConnectionServiceOnPropertyChanged;
                // Clearing the field makes IsDisconnected read true and lets a second Dispose skip
                // this block.
                _deviceConnectionService = null;
            }

            _systemInstances.ComponentManager.ComponentToolDestroying -= ComponentManagerOnComponentToolDestroying;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Components are compared by reference, so only the destruction of this view model's own
        /// component disposes it.
        /// </summary>
        private void ComponentManagerOnComponentToolDestroying(object sender, SuiteComponent e)
        {
            // Normally we do not need this implicit Dispose() here but at the end of this function.
            // The destruction does not happen if delayed dtm and device tool creation in progress.
            if (e == _component)
            {
                Dispose();
            }
        }

        #region Connector list command

        /// <summary>
        /// When called off the UI thread, this posts a call to itself with InvokeAsync and returns
        /// at once, so the list is rebuilt later on the UI thread, not before the caller continues.
        /// </summary>
        private void RefreshConnectorList()
        {
            // The next functionality must be executed in the dispatcher thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => {
                   RefreshConnectorList();
                   return true;
                });
                return;
            }

            ConnectorList.Clear();
            // A null connector collection leaves the list empty. Each entry joins the connector's
            // UI name and its role, so a connector named "A" whose role prints as "B" becomes "A
            // (B)".
            if (_component.GetConnectors() != null)
            {
                foreach (var connector in _component.GetConnectors())
                {
                    ConnectorList.Add(connector.Name.UIValue + " (" + connector.Role.ToString() +")");
                }
            }
            // IsConnectorsListVisible is computed from the list's Count, so it needs an explicit
            // notification after each rebuild.
            OnPropertyChanged(nameof(IsConnectorsListVisible));
        }

        /// <summary>
        /// Handler for ToggleConnectorListCommand; it ignores the command parameter and flips the
        /// expanded flag.
        /// </summary>
        private void ToggleConnectorList(object o)
        {
            IsConnectorListExpanded = !IsConnectorListExpanded;
            OnPropertyChanged(nameof(IsConnectorListExpanded));
        }

        #endregion

        private void ToolObjectInComponentChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // This method is called when the component and it's tool has been
            // initialized.
            if (propertyChangedEventArgs.PropertyName == nameof(ToolObjects))
            {
                InitAfterToolInit();
            }
        }

        private void InitAfterToolInit()
        {
            // Both the component manager's tool-created check and non-null ToolObjects metadata
            // are required; otherwise nothing changes.
            if (_systemInstances.ComponentManager.IsComponentToolCreated(_component) && _component.MetaData.GetValueOrDefault<ToolObjects>(null) != null)
            {
                // The handler is removed from any adapter set earlier, before the field is
                // overwritten.
                if (_deviceConnectionService != null)
                {
                    _deviceConnectionService.PropertyChanged -= DeviceConnectionServiceOnPropertyChanged;
                }
                _deviceConnectionService = _component.ConnectionServiceAdapter;
                if (_deviceConnectionService == null)
                {
                    // With no adapter, this returns after clearing the field, without refreshing
                    // the status text or raising notifications.
                    return;
                }
                RefreshConnectionStatus();
                OnPropertyChanged(nameof(IsConnected));
                OnPropertyChanged(nameof(IsConnecting));
                OnPropertyChanged(nameof(IsDisconnected));
                OnPropertyChanged(nameof(ConnectionRoute));

                // The handler is attached only after the current state has been published, so
                // later adapter changes arrive through DeviceConnectionServiceOnPropertyChanged.
                _deviceConnectionService.PropertyChanged += DeviceConnectionServiceOnPropertyChanged;
            }
        }

        private void DeviceConnectionServiceOnPropertyChanged(object o, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            // A change of the adapter's connection string only affects ConnectionRoute.
            if (propertyChangedEventArgs.PropertyName == nameof(IConnectionServiceAdapter.ConnectionString))
            {
                OnPropertyChanged(nameof(ConnectionRoute));
            }

            // A State2 change updates the three state flags and recomputes the status text.
            if (propertyChangedEventArgs.PropertyName == nameof(IConnectionServiceAdapter.State2))
            {
                // If refactoring please take care of HACK dtm automation id visibility handling.
                // Check binding of ConnectionViewModel.View ConnectionImageVisibility and all 
                // other property changed event invocations.
                OnPropertyChanged(nameof(IsConnected));
                OnPropertyChanged(nameof(IsConnecting));
                OnPropertyChanged(nameof(IsDisconnected));
                RefreshConnectionStatus();
            }
        }

        private void RefreshConnectionStatus()
        {
            if (_deviceConnectionService != null)
            {
                // Connecting and Disconnecting share the in-progress text. A state not listed
                // leaves ConnectionStatus unchanged, but the notification below is still raised.
                switch (_deviceConnectionService.State2)
                {
                    case ConnectionState2.Connected:
                        ConnectionStatus = Resources.Suite_ConnectionStatusConnected;
                        break;
                    case ConnectionState2.Disconnected:
                        ConnectionStatus = Resources.Suite_ConnectionStatusDisconnected;
                        break;
                    case ConnectionState2.Connecting:
                    case ConnectionState2.Disconnecting:
                        ConnectionStatus = Resources.Suite_ConnectionStatusInProgress;
                        break;
                }
            }
            else
            {
                ConnectionStatus = Resources.Suite_ConnectionStatusDisconnected;
            }

            OnPropertyChanged(nameof(ConnectionStatus));
        }

        /// <summary>
        /// Uses the same UI-thread reposting as RefreshConnectorList. Each rebuild clears
        /// DeviceList and adds one DeviceText per engineering component, in collection order.
        /// </summary>
        private void RefreshEngineeringData()
        {
            // The next functionality must be executed in the dispatcher thread.
            if (!_uiContext.Dispatcher.CheckAccess())
            {
                _uiContext.Dispatcher.InvokeAsync(() => {
                   RefreshEngineeringData();
                   return true;
                });
                return;
            }

            DeviceList.Clear();
            foreach (var engineeringComponent in _component.EngineeringComponents)
            {
                DeviceList.Add(engineeringComponent.DeviceText());
            }
        }

        protected override void ActivateAction(object o)
        {
            base.ActivateAction(o);
            // After the base activation, this view model is placed into the function host as its
            // content.
            _functionHost.SetContent(this, true);
        }

        public string Name => _component.Name;
        public ObservableCollection<string> DeviceList { get; }

        public bool IsDeviceListExpanded
        {
            get => _isDeviceListExpanded;
            set
            {
                if (value != _isDeviceListExpanded)
                {
                    _isDeviceListExpanded = value;
                    OnPropertyChanged(nameof(IsDeviceListExpanded));
                }
            }
        }

        public ObservableCollection<string> ConnectorList { get; }
        public ICommand ToggleConnectorListCommand { get; }

        public bool IsConnectorListExpanded
        {
            get => _isConnectorListExpanded;
            set
            {
                if (value != _isConnectorListExpanded)
                {
                    _isConnectorListExpanded = value;
                    OnPropertyChanged(nameof(IsConnectorListExpanded));
                }
            }
        }

        public string ConnectionRoute
        {
            get
            {
                // The adapter's connection string takes priority; the component's own string is
                // used only while no adapter is held.
                if (_deviceConnectionService != null)
                {
                    return _deviceConnectionService.ConnectionString.Value;
                }
                return _component.ConnectionString.Value;
            }
        }

        /// <summary>
        /// Recomputed on read; RefreshConnectorList raises its change notification after every
        /// rebuild.
        /// </summary>
        public bool IsConnectorsListVisible => ConnectorList.Count > 0;

        /// <summary>
        /// Set only by RefreshConnectionStatus, which raises the notification for it.
        /// </summary>
        public string ConnectionStatus { get; private set; }

        /// <summary>
        /// The three flags test single states, so while the adapter is Disconnecting, IsConnected,
        /// IsDisconnected and IsConnecting are all false.
        /// </summary>
        public bool IsConnected => _deviceConnectionService != null && _deviceConnectionService.State2 == ConnectionState2.Connected;

        public bool IsDisconnected => _deviceConnectionService == null || _deviceConnectionService.State2 == ConnectionState2.Disconnected;

        public bool IsConnecting => _deviceConnectionService != null && _deviceConnectionService.State2 == ConnectionState2.Connecting;
    }
}
