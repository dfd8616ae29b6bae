/*
 * Models a device component as a graph vertex that owns its connectors, a data service proxy and
 * its engineering data, and can be linked to a tool instance. LinkComponentAsync pulls the tool's
 * data, engineering and connection services into the component and rolls all of them back if any
 * step throws. Engineering data refreshes flow back into Name and ImageKey, and a Name change made
 * anywhere else is pushed into the engineering data. Connector changes raise the Adding, Removing
 * and Clearing events before the collection changes. Clone yields an unlinked copy with its own
 * collections, proxy and cloned connectors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.DeviceConnection;
using Zallevia.EngineeringData.Contract;
using Zallevia.EngineeringData.Manager;
using Zallevia.RemotingProxy;
using Zallevia.SuiteUI.WPF.Contract;
using Zallevia.Tool.Contract;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.EngineeringAttributes;
using Zallevia.ToolSuite.Graph;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.MultipleInheritance;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolToTool.Contract;
using JetBrains.Annotations;

namespace Zallevia.ToolSuite.Core.Data{
    public class Component : Vertex, ISupportInitialize{
        /// <summary>
        /// Private, mutable backing list; callers only see it through the read-only Connectors
        /// wrapper built over this same instance, so the wrapper must be rebuilt whenever this
        /// field is replaced, as Clone does.
        /// </summary>
        private ObservableCollection<Connector> _connectors = new ObservableCollection<Connector>();
        private ITool _linkedTool;
        private DataServiceProxy _dataService = new DataServiceProxy();
        private string _imageKey;
        private Guid _toolGuid;
        private string _typeCode;
        private DeviceOnlineStatus _onlineStatus;
        /// <summary>
        /// Set only while OnEngineeringDataRefreshed runs, so RaisePropertyChanged can tell that a
        /// Name change came from the engineering data and must not be written back to it.
        /// </summary>
        private Thread _refreshThread;
        private ConnectionServiceAdapter _connectionServiceAdapter;

        public Component() : this(Guid.NewGuid()){}

        internal Component(Guid id) : base(id) {
            // The engineering data starts with a single component that carries this vertex's Id
            // and Name and a default product. RefreshCatalogPath and Clone rely on index 0 being
            // this component.
            EngineeringData = new EngineeringData{EngineeringComponents = new EngineeringComponent[]{ new EngineeringComponent(Id, Name, default(EngineeringProduct)) }};
            EngineeringData.EngineeringDataRefreshed += OnEngineeringDataRefreshed;
            // Save-required changes of the proxy are passed on as a property change named
            // "DataService.IsSaveRequired", so bindings on the component see them.
            _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;
            Connectors = new ReadOnlyObservableCollection<Connector>(_connectors);
        }

        private void OnDataServiceOnIsSaveRequiredChanged(object sender, SaveRequiredEventArgs args){
            RaisePropertyChanged("DataService.IsSaveRequired");
        }


        /// <summary>
        /// Gets or sets the unique keyword for image resource.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string ImageKey{
            get => _imageKey;

            set{
                // An equal value returns early, so no PropertyChanged is raised for a no-op
                // assignment.
                if (value == _imageKey){
                    return;
                }
                _imageKey = value;
                RaisePropertyChanged("ImageKey");
            }
        }

        /// <summary>
        /// Get the engineering data related to the component.
        /// </summary>
        public EngineeringData EngineeringData{get; private set;}

        /// <summary>
        /// Gets the connection manager.
        /// </summary>
        public ConnectionServiceAdapter ConnectionServiceAdapter{
            get => _connectionServiceAdapter;

            private set{
                if (value != _connectionServiceAdapter){
                    _connectionServiceAdapter = value;
                    RaisePropertyChanged("ConnectionServiceAdapter");
                }
            }
        }

        /// <summary>
        /// Gets the connectors associated with this component.
        /// </summary>
        /// <value>The connectors.</value>
        public ReadOnlyObservableCollection<Connector> Connectors{get; private set;}

        /// <summary>
        /// Gets or sets the tool connection service.
        /// </summary>
        public ToolConnectionService ToolConnectionService{get; set;}

        /// <summary>
        /// Gets or sets the suite WPF view provider service.
        /// </summary>
        public IWpfViewProviderService SuiteWpfViewProviderService{get; set;}

        /// <summary>
        /// Adds the connector to the Device Component.
        ///</summary>
        /// <param name="connector">The connector.</param>
        internal void AddConnector(Connector connector){
            // Adding a connector that is already present does nothing; no event is raised and the
            // owner is not reassigned.
            if (_connectors.Contains(connector)){
                return;
            }
            // Subscribers are notified before the connector gets this component as owner and
            // before it appears in the collection.
            AddingConnector?.Invoke(this, connector);
            connector.Component = this;
            _connectors.Add(connector);
        }

        /// <summary>
        /// Removes the connector from the Device Component.
        ///</summary>
        /// <param name="connector">The connector.</param>
        internal void RemoveConnector(Connector connector){
            // Removing a connector that is not present does nothing. Otherwise RemovingConnector
            // fires while the connector is still in the list, and only then is it removed and
            // destroyed.
            if (!_connectors.Contains(connector)){
                return;
            }
            RemovingConnector?.Invoke(this, connector);
            _connectors.Remove(connector);
            connector.DestroyConnector();
        }


        /// <summary>
        /// Clears all connectors installed on this component.
        /// </summary>
        internal void ClearConnectors(){
            // Takes a snapshot first because the live collection is emptied before the connectors
            // are destroyed. Handlers of ClearingConnectors still see the full list.
            var localConnectors = _connectors.ToArray();
            ClearingConnectors?.Invoke(this, EventArgs.Empty);
            _connectors.Clear();
            foreach (var connector in localConnectors){
                connector.DestroyConnector();
            }
        }

        /// <summary>
        /// Gets the connection string.
        /// </summary>
        /// <value>
        /// The connection string.
        /// </value>
        public ConnectionString ConnectionString{get; set;}

        /// <summary>
        /// Gets the connector with the specified identifier in this component.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <returns>The connector for the given identifier or null.</returns>
        public Connector GetConnector(Guid id){
            return _connectors.FirstOrDefault(connector => connector.Id == id);
        }

        /// <summary>
        /// Gets the tool service.
        /// </summary>
        /// <typeparam name="TService">Service type.</typeparam>
        /// <returns>Service implementation.</returns>
        public TService GetService<TService>(){
            // When a tool is linked, every service request is passed to it, and the result of its
            // asynchronous lookup is taken through ResultEx so the caller gets the service
            // directly.
            if (_linkedTool != null){
                return _linkedTool.GetServiceAsync<TService>().ResultEx();
            }
            // With no tool linked, only IToolDataService is answered, with the local proxy; any
            // other service type yields the default value, for example null for an interface.
            return typeof(TService) == typeof(IToolDataService) ? (TService) (object) _dataService : default;
        }

        [NotNull]
        public DataServiceProxy DataService => _dataService;

        /// <summary>
        /// Gets the tool's unique identifier
        /// </summary>
        [NotNull]
        public Guid ToolGuid{
            get => _toolGuid;

            internal set{
                if (value == _toolGuid){
                    return;
                }
                _toolGuid = value;
                RaisePropertyChanged("ToolGuid");
            }
        }

        /// <summary>
        /// Gets a value indicating whether this component is toolless.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this component is toolless; otherwise, <c>false</c>.
        /// </value>
        public bool IsToollessComponent{
            get{
                // True only when both the main component type code is null or empty and ToolGuid
                // is Guid.Empty. A type code alone makes the component count as having a tool.
                return string.IsNullOrEmpty(EngineeringData.MainComponentTypeCode) ? ToolGuid.Equals(Guid.Empty) : false;
            }
        }

        /// <summary>
        /// Gets the catalog path from the Collection.
        /// </summary>
        public string CatalogPath{
            get => MetaData.GetValueOrDefault<string>("CatalogPath");

            set{
                // The current value is read back from MetaData, so assigning the same path neither
                // rewrites the metadata nor touches the engineering product.
                if (value == CatalogPath){
                    return;
                }
                // The path is stored first, then pushed into the engineering product, and only
                // then is PropertyChanged raised, so listeners see both updated.
                MetaData.SetValue(value, "CatalogPath", true);
                RefreshCatalogPath(value);
                RaisePropertyChanged("CatalogPath");
            }
        }

        /// <summary>
        /// Update the engineering data of current component with the given catalog path value.
        /// </summary>
        ///<param name="catalogPath">The new catalog path value.</param>
        internal void RefreshCatalogPath(string catalogPath){
            // With no engineering components there is no product to update, and the call does
            // nothing.
            if (EngineeringData.EngineeringComponents == null || EngineeringData.EngineeringComponents.Length == 0){
                return;
            }

            var engineeringProduct = EngineeringData.EngineeringComponents[0].Product;

            if (engineeringProduct != null){
                // Works on a local copy of the first component's product and stores it back at the
                // end; the edits do not count until that final assignment.
                var product = engineeringProduct.GetValueOrDefault();
                var names = catalogPath.Split('/');
                if (names.Length != 0){
                    // The product name is the last path segment, unescaped; for example
                    // "Devices/IO/My%20Module" gives the name "My Module".
                    product.Name = Uri.UnescapeDataString(names[names.Length - 1]);
                }

                // The catalog path is also recorded as an attribute on the product, set by its
                // attribute id.
                product.Attributes = product.Attributes.SetAttributeById(KnownEngineeringAttributes.GetCatalogPathAttribute(catalogPath));
                EngineeringData.EngineeringComponents[0].Product = product;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Component"/> is virgin.
        /// </summary>
        public bool Virgin{
            get => MetaData.GetValueOrDefault<bool>("Virgin");

            set{
                // Returns when the new value equals the current one. For example value true with
                // Virgin true gives false XOR true, which is true, so it returns; value true with
                // Virgin false gives false XOR false, which is false, so it stores.
                if (!value ^ Virgin){
                    return;
                }
                // Virgin lives in MetaData, so the metadata snapshot in LinkComponentAsync also
                // restores it when linking fails.
                MetaData.SetValue(value, "Virgin", true);
                RaisePropertyChanged("Virgin");
            }
        }

        /// <summary>
        /// Returns true, if this component is destroyed by ITool.DestroyComponent call.
        /// </summary>
        public bool IsInToolDestroying{get; set;}

        internal ITool LinkedTool{
            get { return _linkedTool; }
        }

        internal void UnLinkComponent(){
            // Does nothing when no tool is linked. Otherwise the adapter handler is detached
            // before the adapter is closed, so no late property change reaches this component.
            if (_linkedTool != null){
                if (ConnectionServiceAdapter != null){
                    ConnectionServiceAdapter.PropertyChanged -= ConnectionServiceOnPropertyChanged;
                    ConnectionServiceAdapter.Close();
                    ConnectionServiceAdapter = null;
                }

                // Marking the component virgin again means the next link merges its engineering
                // components into the new tool's service once more.
                Virgin = true;
                _linkedTool = null;
            }
        }

        internal async void DestroyComponentLinkToolServices(){
            if (DataService != null){
                // Unlinks the proxy from any tool data service before the save-required handler is
                // removed.
                await DataService.LinkToolDataServiceAsync(null, null);
                DataService.IsSaveRequiredChanged -= OnDataServiceOnIsSaveRequiredChanged;
            }
            if (EngineeringData != null){
                // Detaching the refresh handler stops later refreshes from rewriting Name and
                // ImageKey on a component being torn down.
                EngineeringData.EngineeringDataRefreshed -= OnEngineeringDataRefreshed;
                EngineeringData.EngineeringDataDeviceToolService = null;
            }
        }

        internal void DestroyComponentLinks(){
            // Tool connection and adapter are destroyed before the connectors are cleared, and
            // ToolConnectionService is nulled only after ClearConnectors has run.
            ToolConnectionService?.DestroyToolConnectionService();
            _connectionServiceAdapter?.DestroyConnectionServiceAdapter();
            // Writes the field directly, so no PropertyChanged for ConnectionServiceAdapter is
            // raised here.
            _connectionServiceAdapter = null;
            ClearConnectors();
            ToolConnectionService = null;
        }

        private void OnEngineeringDataRefreshed(object sender, EngineeringComponent engineeringComponent){
            _refreshThread = Thread.CurrentThread;
            try{
                // Blank or whitespace values are ignored, so a refresh never wipes an existing
                // Name or ImageKey.
                if (!string.IsNullOrWhiteSpace(EngineeringData.MainComponentName)) {  
                    Name = EngineeringData.MainComponentName;
                }

                if (!string.IsNullOrWhiteSpace(EngineeringData.MainComponentPartnumber)) {
                    ImageKey = EngineeringData.MainComponentPartnumber;
                }
            }
            finally{
                // Cleared in finally so that, even if a setter throws, later Name changes are
                // again sent to the engineering data.
                _refreshThread = null;
            }
        }

        /// <summary>
        /// Validates whether this instance is linked to the same tool.
        /// </summary>
        /// <param name="tool">The tool.</param>
        /// <returns><c>true</c> if the compared tools are the same, <c>false</c> otherwise.</returns>
        public bool IsLinkedTo(ITool tool){
            // Uses object equality, so IsLinkedTo(null) is true for an unlinked component.
            return Equals(_linkedTool, tool);
        }

        /// <summary>
        /// True only when a tool is linked and the context of its remoting wrapper reports itself
        /// no longer valid.
        /// </summary>
        public bool RemoteLinkLost => _linkedTool != null && !((RemotingWrapper) _linkedTool).Context.IsValid;


        internal async Task LinkComponentAsync(ITool toolInstanceWrapper){
            // Linking the tool that is already linked returns at once without raising LinkedTool.
            if (toolInstanceWrapper == _linkedTool){
                return;
            }

            // Snapshots tool, adapter, metadata, offline actions and engineering service so that
            // the catch block can put the component back as it was.
            var oldLinkedTool = _linkedTool;
            var oldConnectionAdapter = ConnectionServiceAdapter;
            var previousMetaData = (MetaData) MetaData.Clone();
            var previousActions = _dataService.OfflineActions;
            var oldEngineeringDataService = EngineeringData.EngineeringDataDeviceToolService;
            try{
                if (ConnectionServiceAdapter != null){
                    // The old adapter's handler is detached up front; the catch block attaches it
                    // again, so it ends up subscribed once.
                    ConnectionServiceAdapter.PropertyChanged -= ConnectionServiceOnPropertyChanged;
                }

                _linkedTool = toolInstanceWrapper;

                if (_linkedTool != null){
                    var toolDataService = await _linkedTool.GetServiceAsync<IToolDataService>();
                    // The data service is linked before the engineering service is queried, so the
                    // proxy already talks to the tool during the steps below.
                    await _dataService.LinkToolDataServiceAsync(toolDataService, null);

                    var engineeringDataService = await _linkedTool.GetServiceAsync<IEngineeringDataDeviceToolService>();
                    // If referenced as a device the tool sets component... this is called BEFORE linking connection manager
                    if (engineeringDataService != null && Virgin){
                        // Merge composite information
                        var components = EngineeringData.EngineeringComponents.ToList();

                        // Add LIC import information
                        if (MetaData.TryGetValue(out EngineeringComponent ic, "ImportInfo")){
                            components.Add(ic);
                            MetaData.ClearValue<EngineeringComponent>("ImportInfo");
                        }

                        // Add CoDeSys scan compoent information
                        if (MetaData.TryGetValue(out EngineeringComponent ci, "CoDeSysScanInfo")){
                            components.Add(ci);
                            MetaData.ClearValue<EngineeringComponent>("CoDeSysScanInfo");
                        }

                        // The list is never empty here because
                        // EngineeringData.EngineeringComponents is included. The tool's components
                        // are replaced with this merged set.
                        if (components.Count > 0){
                            await engineeringDataService.ReplaceComponentsAsync(components.ToArray());
                        }
                    }

                    // Must happen after service has been created!
                    EngineeringData.EngineeringDataDeviceToolService = engineeringDataService;

                    // Pushes the current Name and Id into the engineering data, which now has the
                    // tool's service attached.
                    await EngineeringData.SetComponentDataAsync(Name, Id);

                    var connectionRepository = ConnectionStatusDistributor.Instance;
                    var connectionService =
                        await _linkedTool.GetServiceAsync<IDeviceConnectionService>();
                    // Adapters come from the shared ConnectionStatusDistributor instance, which
                    // gets both the tool's connection service and this component's engineering
                    // data.
                    ConnectionServiceAdapter = connectionRepository.CreateConnectionServiceAdapter(connectionService, EngineeringData);

                    if (ConnectionServiceAdapter != null){
                        ConnectionServiceAdapter.PropertyChanged += ConnectionServiceOnPropertyChanged;
                        // A non-blank connection string on the component wins and is written to
                        // the adapter. Otherwise the component adopts the adapter's string.
                        if (!String.IsNullOrWhiteSpace(ConnectionString.Value)) {
                            ConnectionServiceAdapter.ConnectionString = ConnectionString;
                        }
                        else {
                            ConnectionString = ConnectionServiceAdapter.ConnectionString;
                        }
                    }

                    // Cleared only after every linking step succeeded, so a failure leaves the
                    // earlier value, which the metadata restore also brings back.
                    Virgin = false;
                }else{
                    // Linking to null unlinks: the proxy is detached from any tool, the
                    // engineering service is cleared, and the adapter is closed and released.
                    await _dataService.LinkToolDataServiceAsync(null, null);
                    EngineeringData.EngineeringDataDeviceToolService = null;
                    ConnectionServiceAdapter?.Close();
                    ConnectionServiceAdapter = null;
                }
            }
            catch{
                  // Only an adapter created during this attempt is detached and closed. The
                  // previous adapter is kept and resubscribed.
                  if (ConnectionServiceAdapter != oldConnectionAdapter && ConnectionServiceAdapter != null){
                    ConnectionServiceAdapter.PropertyChanged -= ConnectionServiceOnPropertyChanged;
                    ConnectionServiceAdapter.Close();
                }

                if (oldConnectionAdapter != null){
                    oldConnectionAdapter.PropertyChanged += ConnectionServiceOnPropertyChanged;
                }

                ConnectionServiceAdapter = oldConnectionAdapter;

                // Restoring metadata brings back import and scan info that the merge removed, as
                // well as the Virgin flag.
                MetaData.ClearItems();
                MetaData.CopyFrom(previousMetaData);

                _linkedTool = oldLinkedTool;

                _dataService.IsSaveRequiredChanged -= OnDataServiceOnIsSaveRequiredChanged;
                var discardedDataService = _dataService;
                // The proxy that may have been linked to the new tool is replaced by a new one
                // built from the offline actions saved before linking. The old proxy is unlinked
                // only after the component points at its replacement.
                _dataService = new DataServiceProxy(previousActions);
                _dataService.IsSaveRequiredChanged += OnDataServiceOnIsSaveRequiredChanged;

                EngineeringData.EngineeringDataDeviceToolService = oldEngineeringDataService;
                await discardedDataService.LinkToolDataServiceAsync(null, null);

                // Rethrows, so callers see the failure and LinkedTool is not raised.
                throw;
            }

            RaisePropertyChanged("LinkedTool");
        }


        protected override void RaisePropertyChanged(string propertyName){
            // A Name change is sent to the engineering data unless it comes from
            // OnEngineeringDataRefreshed on the same thread; this prevents a refresh from writing
            // its own value back.
            if (_refreshThread == null || _refreshThread != Thread.CurrentThread){
                if (propertyName == "Name"){
                    // The update is started without waiting for it, and the change notification
                    // below is raised at once.
                    EngineeringData.SetComponentDataAsync(Name, Id);
                }
            }

            base.RaisePropertyChanged(propertyName);
        }

        private void ConnectionServiceOnPropertyChanged(Object sender, PropertyChangedEventArgs propertyChangedEventArgs) {
            if (propertyChangedEventArgs.PropertyName == "ConnectionString") {
                UpdateConnectionString(ConnectionServiceAdapter);
            }
            // RenameAllowed depends on IsOffline, which reads the adapter State, so a State change
            // re-announces RenameAllowed.
            if (propertyChangedEventArgs.PropertyName == "State") {
                RaisePropertyChanged("RenameAllowed");
            }
        }

        public bool IsOnline => _onlineStatus == DeviceOnlineStatus.Connected;

        /// <summary>
        /// A component with no adapter counts as offline.
        /// </summary>
        public bool IsOffline => ConnectionServiceAdapter == null ||
                                ConnectionServiceAdapter.State == ConnectionState.HardwareConnectionNotAvailable;

        public bool RenameAllowed => CheckRenameAllowed();

        private bool CheckRenameAllowed(){
            // Renaming needs the component offline and a ToolConnectionService to exist; otherwise
            // the answer is false.
            if (!IsOffline) {
                return false;
            }


            var tools = ToolConnectionService?.Connections.ToArray();
            if (tools == null) {
                return false;
            }

            // Gathers both ends of every tool connection. Rename is refused if any connector with
            // role Unknown is disabled; with no connections it is allowed.
            var allToolConnectors = tools.Select(c => c.SourceConnector).Concat(tools.Select(c => c.TargetConnector)).ToArray();
            var nonAssignedTools = allToolConnectors.Where(c => c.Role == ConnectorRole.Unknown).ToArray();
            if (nonAssignedTools.Any(c => !c.Enabled)) {
                return false;
            }
            return true;
        }

        private void UpdateConnectionString(IDeviceConnectionService connectionService){
            // A null service leaves ConnectionString unchanged.
            if (connectionService != null){
                ConnectionString = connectionService.ConnectionString;
            }
        }

        /// <summary>
        /// Returns true if the compared object is equivalent.
        /// </summary>
        /// <param name="other">The other.</param>
        public override bool IsEquivalentTo(object other){
            if (!base.IsEquivalentTo(other)){
                return false;
            }

            // The cast assumes that base.IsEquivalentTo only returns true for another Component.
            var component = (Component) other;
            // Equivalence covers connectors, tool guid, main type code and image key; linked tool,
            // adapter and data service are not compared.
            return Equivalence.IsEquivalentTo(Connectors, component.Connectors)
                   && ToolGuid == component.ToolGuid
                   && EngineeringData.MainComponentTypeCode == component.EngineeringData.MainComponentTypeCode
                   && ImageKey == component.ImageKey;
        }

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            var clone = (Component) base.Clone();
            // The clone gets its own connector list and a fresh read-only wrapper over it, so
            // connector changes on either instance stay separate.
            clone._connectors = new ObservableCollection<Connector>();
            clone.Connectors = new ReadOnlyObservableCollection<Connector>(clone._connectors);
            // A fresh, unlinked proxy with its own save-required handler; the clone is not linked
            // to any tool or connection.
            clone._dataService = new DataServiceProxy();
            clone._dataService.IsSaveRequiredChanged += clone.OnDataServiceOnIsSaveRequiredChanged;
            clone._linkedTool = null;
            clone.ConnectionServiceAdapter = null;
            clone.ToolConnectionService = null;

            clone.EngineeringData = new EngineeringData();
            var components = EngineeringData.EngineeringComponents;
            if (components != null){
                var engineeringComponents = new EngineeringComponent[components.Length];
                // Copies the engineering component array and gives the first entry the clone's Id,
                // so the clone's engineering data points at the clone.
                Array.Copy(components, engineeringComponents, components.Length);
                clone.EngineeringData.EngineeringComponents = engineeringComponents;
                // Ensure, that the cloned engineering component has the ID of the cloned Component
                if (engineeringComponents.Length > 0){
                    engineeringComponents[0].Id = clone.Id;
                }
            }
            // The refresh handler is attached to the clone's new engineering data, not to the
            // original's.
            clone.EngineeringData.EngineeringDataRefreshed += clone.OnEngineeringDataRefreshed;

            foreach (var connector in Connectors){
                // Each connector is cloned and added through AddConnector, so every copy gets the
                // clone as its owner.
                clone.AddConnector((Connector) connector.Clone());
            }

            // Events are cleared last, so the clone starts with no subscribers.
            clone.AddingConnector = null;
            clone.RemovingConnector = null;
            clone.ClearingConnectors = null;
            clone.OnlineStatusChanged = null;
            return clone;
        }

        /// <summary>
        ///      Signals the object that initialization is starting.
        ///
        /// </summary>
        public void BeginInit() {
            // Detaches the refresh handler while initialization runs, so refreshes do not
            // overwrite Name or ImageKey. Each BeginInit must be paired with one EndInit, or the
            // handler ends up attached zero or two times.
            EngineeringData.EngineeringDataRefreshed -= OnEngineeringDataRefreshed;
        }

        /// <summary>
        /// Signals the object that initialization is complete.
        ///
        /// </summary>
        public void EndInit() {
            EngineeringData.EngineeringDataRefreshed += OnEngineeringDataRefreshed;
        }

        /// <summary>
        /// Occurs when adding a connector.
        /// </summary>
        public event EventHandler<Connector> AddingConnector;

        /// <summary>
        /// Occurs when removing a connector.
        /// </summary>
        public event EventHandler<Connector> RemovingConnector;

        /// <summary>
        /// Occurs when removing all connector.
        /// </summary>
        public event EventHandler ClearingConnectors;

        /// <summary>
        /// Occurs when the online status changed.
        /// </summary>
        public event EventHandler<DeviceOnlineStatus> OnlineStatusChanged;
    }
}
