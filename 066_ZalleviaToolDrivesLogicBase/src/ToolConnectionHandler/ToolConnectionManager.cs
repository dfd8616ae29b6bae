/*
 * Keeps an EtherCAT bus connector in the logic's connector collection exactly when the current
 * device is an EtherCAT device, and fills in the catalog path from the controller ident code.
 * Initialise, and every DataModelLoaded message from the messenger, runs Load. Load fetches the
 * two parameters, subscribes to their changes, derives the catalog path and then reconciles the
 * connectors. Later changes to either parameter re-run the reconciliation through their handlers.
 * The host services provider supplies the tool connection service, which owns the inner connectors
 * that the EtherCAT wrappers are built around. Messenger must be set before loading, because the
 * parameters are fetched only when a messenger is present.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces;
using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.Logic;
using Zallevia.Tool.Drives.Interfaces.Messenger;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Localisation;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.ToolToTool.Contract;

namespace Zallevia.Tool.Drives.LogicBase.ToolConnectionHandler
{
    public abstract class ToolConnectionManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
    {
        #region private fields

        /// <summary>
        /// Wrapper created by UpdateConnectors and held so that the same instance can later be
        /// removed from Connectors, unregistered from the service and disposed.
        /// </summary>
        private EtherCatConnector _etherCatConnector;

        private IToolParameter _controllerIdentCode;

        private IToolValue _catalogPath;

        private IMessenger _messenger;

        /// <summary>
        /// Resolved from the host services provider. While it is null, UpdateConnectors cannot
        /// create a connector, but it can still remove one.
        /// </summary>
        private IToolConnectionService _toolConnectionService;

        private IHostServicesProvider _hostServicesProvider;

        private DataModelRequestDelegate _dataModelRequestDelegate;

        private ArchitectureSpecificRequestDelegate _architectureSpecificRequestDelegate;

        private CommunicationRequestDelegate _communicationRequestDelegate;

        private readonly ILogic _logic;

        #endregion

        #region abstract members
        protected abstract InternalParameterAddress CatalogPathParameterAddress { get; }
        protected abstract ParameterAddress ControllerIdentCodeParameterAddress { get; }
        /// <summary>
        /// Ident codes that mark a device as EtherCAT. UpdateConnectors uses them for detection,
        /// and the ident-code handler uses them to choose the EtherCAT catalog prefix.
        /// </summary>
        protected abstract List<string> EtherCatProducts { get; }
        protected abstract List<string> ProfiNetProducts { get; }
        protected abstract List<string> EthernetIpProducts { get; }

        /// <summary>
        /// Builds the concrete EtherCAT wrapper around an inner connector that is either reused
        /// from the service or newly added to it. Returning null leaves Connectors unchanged.
        /// </summary>
        protected abstract EtherCatConnector CreateEtherCatConnector(ILogic logic, IMessenger messenger,
            IToolConnector toolConnector, IToolConnectionService toolConnectionService);

        /// <summary>
        /// Prefix to which the ident code is appended to form a catalog path, for example prefix +
        /// "X" when the ident code is "X".
        /// </summary>
        protected abstract string CatalogPathProfiNetText { get; }

        protected abstract string CatalogPathEtherCatText { get; }
        #endregion

        #region constructor
        public ToolConnectionManager(ILogic logic)
        {
            _logic = logic;
        }
        #endregion

        #region IHasConnectors

        public event EventHandler ConnectorsChanged;

        /// <summary>
        /// Stored on the logic rather than here, so it is null whenever the logic is null, and the
        /// setter then does nothing.
        /// </summary>
        public ObservableCollection<IBusConnector> Connectors
        {
            get => _logic?.BusConnectors;
            private set
            {
                if (_logic != null)
                {
                    _logic.BusConnectors = value;
                }
            }
        }

        #endregion

        #region IManager

        public void Initialise()
        {
            // Load and UpdateConnectors call Any, Add and Remove on Connectors, so the collection
            // has to exist before they run.
            if (Connectors == null)
            {
                Connectors = new ObservableCollection<IBusConnector>();
            }

            Load();
        }

        private void Load()
        {
            if (_logic == null)
            {
                return;
            }
            // Re-fetching swaps the parameter objects, and the property setters move the change
            // handlers from the old objects to the new ones.
            GetParameters();
            // Runs the handler with an empty property name, so that it takes its full path: it
            // derives the catalog path from the ident code and then calls UpdateConnectors.
            OnControllerIdentCodePropertyChanged(ControllerIdentCode, new PropertyChangedEventArgs(string.Empty));
            UpdateConnectors();
        }

        private void UpdateConnectors()
        {
            // Both texts are read through null-conditional access; if either parameter is missing,
            // the device does not count as EtherCAT.
            var identCode = ControllerIdentCode?.BindableValueText;
            var catalogPath = CatalogPath?.BindableValueText;
                
            // A device counts as EtherCAT when its ident code is listed in EtherCatProducts, or
            // when its catalog path is longer than one character and contains "ethercat" in any
            // letter case. For example, the path "Types/EtherCAT/X" matches whatever the ident
            // code is.
            var isEtherCatDevice = catalogPath != null && identCode != null &&
                                   (EtherCatProducts.Contains(identCode) || (catalogPath.Length > 1 && catalogPath.ToLower().Contains("ethercat")));
            
            // Takes a snapshot of the service's connectors. If the service or its list is null, no
            // connector is created.
            var connectors = _toolConnectionService?.Connectors?.ToArray();
            if (connectors != null)
            {
                // An inner connector already registered under the EtherCAT id is reused. Only when
                // none exists is a new one added to the service.
                var innerConnector = connectors.FirstOrDefault(c => c.Id == EtherCatConnector.ConnectorId);
                if (isEtherCatDevice)
                {
                    // Checking for an existing wrapper stops repeated updates from adding a second
                    // EtherCAT connector.
                    if (!Connectors.Any(x => x is EtherCatConnector))
                    {
                        _etherCatConnector =
                            CreateEtherCatConnector(_logic, Messenger, innerConnector ?? _toolConnectionService.AddConnector(EtherCatConnector.ConnectorId, ToolConnector.EtherCatConnectorName, ConnectorRole.Initiating, ToolConnector.EtherCatConnectionId, 1, ConnectorActions.None), _toolConnectionService);
                        if (_etherCatConnector != null)
                        {
                            Connectors.Add(_etherCatConnector);
                        }
                    }
                }
            }

            // Teardown runs in this order: remove from the collection, unregister the inner
            // connector by its id, dispose, then clear the field so the next EtherCAT detection
            // builds a fresh wrapper.
            if (!isEtherCatDevice)
            {
                if (Connectors.Any(x => x is EtherCatConnector) && _etherCatConnector != null)
                {
                    Connectors.Remove(_etherCatConnector);
                    _toolConnectionService?.RemoveConnector(_etherCatConnector.InnerConnector.Id);
                    _etherCatConnector.Dispose();
                    _etherCatConnector = null;
                }
            }
        }

        private void GetParameters()
        {
            // Requires a messenger; without one both parameters keep their previous objects.
            if (_logic != null && Messenger != null)
            {
                ControllerIdentCode = _logic.GetToolParameter(ControllerIdentCodeParameterAddress,true);
                CatalogPath = _logic.GetToolValue(CatalogPathParameterAddress);
            }
        }
        #endregion

        #region INeedDataModel

        public IToolParameter ControllerIdentCode
        {
            get => _controllerIdentCode;
            // The handler is detached from the old parameter before the new one is stored, so a
            // replaced parameter no longer triggers updates.
            set
            {
                if (_controllerIdentCode != null)
                {
                    _controllerIdentCode.PropertyChanged -= OnControllerIdentCodePropertyChanged;
                }

                _controllerIdentCode = value;

                if (_controllerIdentCode != null)
                {
                    _controllerIdentCode.PropertyChanged += OnControllerIdentCodePropertyChanged;
                }
            }
        }

        public IToolValue CatalogPath
        {
            get => _catalogPath;
            set
            {
                if (_catalogPath != null)
                {
                    _catalogPath.PropertyChanged -= OnCatalogPathPropertyChanged;
                }

                _catalogPath = value;

                if (_catalogPath != null)
                {
                    _catalogPath.PropertyChanged += OnCatalogPathPropertyChanged;
                }
            }
        }

        private void OnCatalogPathPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only an empty name (all properties) or ObjectValue triggers reconciliation. Other
            // property notifications are ignored.
            if (e.PropertyName == string.Empty || e.PropertyName == nameof(CatalogPath.ObjectValue))
            {
                UpdateConnectors();
            }
        }

        private void OnControllerIdentCodePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == string.Empty || e.PropertyName == nameof(CatalogPath.ObjectValue))
            {
                // The lists are checked in a fixed order: EtherCAT, then ProfiNet, then
                // EthernetIp. The first list that contains the ident code's string form picks the
                // catalog path prefix. If no list matches, the catalog path is left as it is.
                if ((EtherCatProducts?.FirstOrDefault(x => Equals(x, ControllerIdentCode?.ObjectValue?.ToString()))) != null)
                {
                    // The old text is kept so that it can be restored if the new path fails
                    // validation.
                    var oldCatalogPath =  CatalogPath.BindableValueText;
                    CatalogPath.BindableValueText = CatalogPathEtherCatText + ControllerIdentCode.ObjectValue;
                    // A rejected path is reverted in the text only. An accepted one is committed
                    // to the value with BindableValueTextToValue.
                    if (CatalogPath.HasErrors)
                    {
                        CatalogPath.BindableValueText = oldCatalogPath;
                    }
                    else
                    {
                        CatalogPath.BindableValueTextToValue();
                    }
                }
                else if ((ProfiNetProducts?.FirstOrDefault(x => Equals(x, ControllerIdentCode?.ObjectValue?.ToString()))) != null)
                {
                    var oldCatalogPath = CatalogPath.BindableValueText;
                    CatalogPath.BindableValueText = CatalogPathProfiNetText + ControllerIdentCode.ObjectValue;
                    if (CatalogPath.HasErrors)
                    {
                        CatalogPath.BindableValueText = oldCatalogPath;
                    }
                    else
                    {
                        CatalogPath.BindableValueTextToValue();
                    }
                }
                else if ((EthernetIpProducts?.FirstOrDefault(x => Equals(x, ControllerIdentCode?.ObjectValue?.ToString()))) != null)
                {
                    var oldCatalogPath = CatalogPath.BindableValueText;
                    // The EthernetIp prefix is a fixed literal rather than an abstract member,
                    // followed by the ident code.
                    CatalogPath.BindableValueText = @"Device%20Types/EthernetIp%20Slave/Zallevia%20AG%20%26%20Co.%20KG/Electric%20Drives/" + ControllerIdentCode.ObjectValue;
                    if (CatalogPath.HasErrors)
                    {
                        CatalogPath.BindableValueText = oldCatalogPath;
                    }
                    else
                    {
                        CatalogPath.BindableValueTextToValue();
                    }
                }

                // Runs after any catalog path change, and also when no product list matched, so
                // the connectors follow the current ident code and path.
                UpdateConnectors();
            }
        }

        #endregion

        #region INeedMessenger

        public IMessenger Messenger
        {
            get => _messenger;
            set
            {
                // Deregistering from the old messenger first ensures that only one messenger's
                // DataModelLoaded message triggers Load.
                _messenger?.Deregister(MessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);
                _messenger = value;
                _messenger?.Register(MessageTypeDefines.DataModelLoaded,
                    DataModelLoadedMethod);
            }
        }

        private void DataModelLoadedMethod(MessageArgs messageArgs)
        {
            // A newly loaded data model can replace the parameter objects, so the whole Load
            // sequence runs again.
            Load();
        }
        #endregion

        #region INeedHostServices

        public IHostServicesProvider HostServicesProvider
        {
            get => _hostServicesProvider;
            set
            {
                _hostServicesProvider = value;
                // Assigning null keeps the previously resolved tool connection service.
                if (_hostServicesProvider != null)
                {
                    _toolConnectionService =
                        _hostServicesProvider.GetOtherHostService<IToolConnectionService>();
                }
            }
        }


        #endregion

        #region ITranslate

        public ITranslationContainer TranslationContainer { get; set; }

        #endregion

        #region INeedDataModel

        /// <summary>
        /// Indicates that need DataModel must be triggered if it is available. This is a combined object without handler.
        /// </summary>
        public DataModelRequestDelegate DataModelRequestDelegate
        {
            get => _dataModelRequestDelegate;
            set => _dataModelRequestDelegate = value;
        }

        #endregion

        #region INeedArchitectureSpecific

        /// <summary>
        /// Indicates that need ArchitectureSpecific must be triggered.
        /// </summary>
        public ArchitectureSpecificRequestDelegate ArchitectureSpecificRequestDelegate
        {
            get => _architectureSpecificRequestDelegate;
            set => _architectureSpecificRequestDelegate = value;
        }

        #endregion

        #region INeedCommunication

        /// <summary>
        /// Indicates that need Communication must be triggered if it is available.
        /// </summary>
        public CommunicationRequestDelegate CommunicationRequestDelegate
        {
            get => _communicationRequestDelegate;
            set => _communicationRequestDelegate = value;
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Clearing both properties unhooks their change handlers. The messenger registration is
        /// dropped and any EtherCAT connector is removed, unregistered and disposed.
        /// </summary>
        public void Dispose()
        {
            // Setting these properties to null runs their setters, which deregister from the
            // messenger and detach the parameter change handlers.
            Messenger = null;
            ControllerIdentCode = null;
            CatalogPath = null;
            if (_etherCatConnector != null)
            {
                Connectors?.Remove(_etherCatConnector);
                _toolConnectionService?.RemoveConnector(_etherCatConnector.InnerConnector.Id);
                _etherCatConnector.Dispose();
                _etherCatConnector = null;
            }
        }

        #endregion

        #region INotifyPropertyChangedEx

        public void SuspendEventing()
        {
        }

        public void ResumeEventing()
        {
            
        }

        #endregion
    }
}
