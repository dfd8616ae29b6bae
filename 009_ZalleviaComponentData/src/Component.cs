/*
 * Models an editable component as lists of engineering products and components, connections
 * between their connectors, and a chosen main engineering component. The component converts to and
 * from ComponentData records. The constructor pairs each component list with its own product list,
 * one pair for imported data and one for engineering data. It also subscribes to component-list
 * changes so a removed main component is cleared. Connector-list callbacks raise before and after
 * events, and on removal or replacement they drop connections that touch the old connectors.
 * Import fills products before components, and components before the main component and the
 * connections.
 */
using Zallevia.ComponentData.Contract;
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData
{
    // Inside this namespace the plain name would be the namespace Zallevia.ComponentData.
    using ComponentData = Zallevia.ComponentData.Contract.ComponentData;

    /// <summary>
    /// Holds a component's engineering model and raises notifications for its connectors, its name
    /// and its main component.
    /// </summary>
    public class Component : ImportExportItem<ComponentData>, IComponent2
    {
        /// <summary>
        /// Backing fields for properties that are assigned through SetProperty.
        /// </summary>
        private LocalizedString _name;
        private string _catalogPath;
        private EngineeringComponent _mainEngineeringComponent;
        private ComponentActions _actions;

        public Component() : this(Guid.NewGuid())
        {
        }

        /// <summary>
        /// Raised from OnConnectorsChanging and OnConnectorsChanged, once for each connector
        /// involved.
        /// </summary>
        public event EventHandler<Connector> AddingConnector;
        public event EventHandler<Connector> AddedConnector;
        public event EventHandler<Connector> RemovingConnector;
        public event EventHandler<Connector> RemovedConnector;

        public Component(Guid id) : base(id)
        {
            // Each product list is created before the component list that takes it as an argument.
            ImportProductCatalog = new EngineeringProductList(this);
            ImportComponents = new EngineeringComponentList(ImportProductCatalog, this);

            EngineeringProductCatalog = new EngineeringProductList(this);
            EngineeringComponents = new EngineeringComponentList(EngineeringProductCatalog, this);

            Connections = new EngineeringComponentConnectionList(this);
            // Keeps MainEngineeringComponent consistent when components are removed from the list.
            EngineeringComponents.Changed += EngineeringComponents_Changed;
        }

        /// <summary>
        /// this() runs first, so all lists exist before ImportData fills them.
        /// </summary>
        public Component(ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc) 
            : this()
        {
            ImportData(data, importCache, idOverrideFunc);
        }

        private void EngineeringComponents_Changed(object sender, ItemListEventArgs<EngineeringComponent> e)
        {
            // Only membership in the top-level list is checked. Clearing goes through the property
            // setter, so a property change is raised.
            var mec = _mainEngineeringComponent;
            if (mec == null) return;

            if (!EngineeringComponents.Contains(mec))
            {
                MainEngineeringComponent = null;
            }
        }
        /// <summary>
        /// Add raises AddedConnector for each new item. Remove, Replace and Clear raise
        /// AddedConnector for any new items, then RemovedConnector for each old item, so oldItems
        /// must not be null for those actions. Any other action raises nothing.
        /// </summary>
        protected internal virtual void OnConnectorsChanged(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
        {
            switch (action)
            {
                case ItemListChangeAction.Add:
                    foreach (Connector item in newItems)
                    {
                        AddedConnector?.Invoke(this, item);
                    }

                    break;
                case ItemListChangeAction.Remove:
                case ItemListChangeAction.Replace:
                case ItemListChangeAction.Clear:
                    if (newItems != null)
                    {
                        foreach (Connector item in newItems)
                        {
                            AddedConnector?.Invoke(this, item);
                        }
                    }
                    foreach (Connector item in oldItems)
                    {
                        RemovedConnector?.Invoke(this, item);
                    }
                    break;
                default:
                    return;
            }
        }

        protected internal virtual void OnConnectorsChanging(ItemListChangeAction action, Connector[] oldItems, Connector[] newItems)
        {
            switch (action)
            {
                case ItemListChangeAction.Add:
                    foreach (Connector item in newItems)
                    {
                        AddingConnector?.Invoke(this, item);
                    }

                    break;
                case ItemListChangeAction.Remove:
                case ItemListChangeAction.Replace:
                case ItemListChangeAction.Clear:

                    // Connections are removed before any Adding or Removing event is raised, so
                    // handlers see a list without connections to the outgoing connectors.
                    // Replacing connector A with B removes every connection whose source or target
                    // is A.
                    HashSet<Connector> oldConnectorSet = new HashSet<Connector>(oldItems);

                    // Iterates over a snapshot, because Connections is modified inside the loop.
                    var connections = Connections.ToArray();
                    foreach (var connection  in connections)
                    {
                        if (oldConnectorSet.Contains(connection.SourceConnector) || oldConnectorSet.Contains(connection.TargetConnector) )
                        {
                            Connections.Remove(connection);
                        }
                    }

                    if (newItems != null)
                    {
                        foreach (Connector item in newItems)
                        {
                            AddingConnector?.Invoke(this, item);
                        }
                    }
                    foreach (Connector item in oldItems)
                    {
                        RemovingConnector?.Invoke(this, item);
                    }
                    break;
                default:
                    return;
            }
        }

        /// <summary>
        /// If an engineering component with the given id exists  it will be set to <see cref="MainEngineeringComponent"/>
        /// </summary>
        public void AssignMainEngineeringComponent(Guid? id)
        {
            // The lookup covers only top-level EngineeringComponents, not children. Whatever the
            // lookup returns in ec is assigned, whether or not it succeeded.
            if (id != null)
            {
                EngineeringComponents.TryGetItem(id.Value, out var ec);
                MainEngineeringComponent = ec;
                return;
            }

            MainEngineeringComponent = null;
        }

        #region IComponent Support

        /// <summary>
        /// A second notification channel, exposed only through the INotify&lt;IComponent&gt;
        /// interface.
        /// </summary>
        private readonly EventSource<IComponent, INotifyEventArgs> _notifyEventSource = new EventSource<IComponent, INotifyEventArgs>();
        public string[] RaiseNotify(params string[] args)
        {
            // The public Notify event and the interface event source receive the same args object.
            // The returned Results reflect whatever handlers on both channels left in it.
            var eventArgs = new NotifyEventArgs(args);

            Notify?.Invoke(this, eventArgs);
            _notifyEventSource.Invoke(this, eventArgs);
            return eventArgs.Results;
        }
        IEventSource<IComponent, INotifyEventArgs> INotify<IComponent>.Notify => _notifyEventSource;

        public event EventHandler<NotifyEventArgs> Notify;

        public EngineeringComponent MainEngineeringComponent
        {
            get { return _mainEngineeringComponent; }
            set
            {
                // Assigning the same reference does nothing. The field is set before the Add, so
                // when the Changed handler runs it finds the new main in the list and does not
                // clear it. As a result, a non-null main is always a member of
                // EngineeringComponents after this setter.
                if (value == _mainEngineeringComponent) return;
                _mainEngineeringComponent = value;

                if (_mainEngineeringComponent != null && !EngineeringComponents.Contains(_mainEngineeringComponent))
                {
                    EngineeringComponents.Add(_mainEngineeringComponent);
                }
                RaisePropertyChanged(nameof(MainEngineeringComponent));
            }
        }

        public IEnumerable<Connector> GetConnectors(ConnectorRole? role = null, Guid? connectionType = null)
        {
            // The query is deferred, so the filters run and the lists are read each time the
            // result is enumerated. Children are included through Flatten.
            var connectors = EngineeringComponents.Flatten(ec => (ec.Children)).SelectMany(ec => ec.Connectors);

            if (role != null)
            {
                connectors = connectors.Where(c => c.Role == role.Value);
            }
            if (connectionType != null)
            {
                connectors = connectors.Where(c => c.ConnectionType == connectionType.Value);
            }
            return connectors;
        }

        IEnumerable<IConnector> IComponent.GetConnectors(ConnectorRole? role, Guid? connectionType)
        {
            return GetConnectors(role, connectionType);
        }

        public EngineeringComponentConnectionList Connections { get; }

        IEngineeringComponentConnectionList IComponent.Connections => Connections;

        IEngineeringComponent IComponent.GetEngineeringComponent(Guid id)
        {
            return GetEngineeringComponent(id);
        }

        IEngineeringProduct IComponent.GetEngineeringProduct(Guid id)
        {
            return GetEngineeringProduct(id);
        }

        #endregion

        public LocalizedString Name
        {
            // Returns a value rebuilt from the string form of the stored name, not the stored
            // instance itself.
            get { return (LocalizedString)(string)_name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Always returns true here. Import calls SetName, so an override also changes how names
        /// are imported.
        /// </summary>
        public virtual bool SetName(LocalizedString name)
        {
            Name = name;
            return true; 
        }

        public string CatalogPath
        {
            get { return _catalogPath; }
            set { SetProperty(ref _catalogPath,value ); }
        }

        public ComponentActions Actions
        {
            get { return _actions; }
            set { SetProperty(ref _actions, value); }
        }

        public EngineeringComponent GetEngineeringComponent(Guid id)
        {
            return GetEngineeringComponent(id, EngineeringComponents);
        }

        public EngineeringProduct GetEngineeringProduct(Guid id)
        {
            return GetEngineeringProduct(id, EngineeringProductCatalog);
        }

        /// <summary>
        /// Depth-first search: each level is checked directly with TryGetItem before recursing into
        /// each item's Children in order. The first match wins, and null means the id was not
        /// found. For an id held by a grandchild, the top level misses, then the recursion finds it
        /// two levels down.
        /// </summary>
        private EngineeringComponent GetEngineeringComponent(Guid id, ItemList<EngineeringComponent, IEngineeringComponent, EngineeringComponentData> items)
        {
            if (items.TryGetItem(id, out var ec))
            {
                return ec;
            }
            foreach (var item in items)
            {
                var found = GetEngineeringComponent(id, item.Children);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Same search as for components, applied to the product tree.
        /// </summary>
        private EngineeringProduct GetEngineeringProduct(Guid id, ItemList<EngineeringProduct, IEngineeringProduct, EngineeringProductData> items)
        {
            if (items.TryGetItem(id, out var ec))
            {
                return ec;
            }
            foreach (var item in items)
            {
                var found = GetEngineeringProduct(id, item.Children);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }


        IEngineeringComponent IComponent.MainEngineeringComponent => MainEngineeringComponent;

        public EngineeringComponentList ImportComponents { get; }

        IEngineeringComponentList IComponent.ImportComponents => ImportComponents;

        public EngineeringProductList ImportProductCatalog { get; }

        IEngineeringProductList IComponent.ImportProductCatalog => ImportProductCatalog;

        public EngineeringComponentList EngineeringComponents { get; }

        IEngineeringComponentList IComponent.EngineeringComponents => EngineeringComponents;

        public EngineeringProductList EngineeringProductCatalog { get; internal set; }

        IEngineeringProductList IComponent.EngineeringProductCatalog => EngineeringProductCatalog;

        protected override void ImportDataImpl(ComponentData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            // Order matters. Products come before components, and the main component is created
            // against EngineeringProductCatalog. The same importCache is passed to every step,
            // including the main-component lookup that follows the list imports. Connections are
            // imported last, after the components.
            base.ImportDataImpl(data, importCache, idOverrideFunc);

            SetName(data.Name);
           
            ParameterSet.ImportData(data.ParameterSet);

            ImportProductCatalog
                .ImportData(data.ImportProductCatalog, importCache, idOverrideFunc);
            ImportComponents
                .ImportData(data.ImportComponents, importCache, idOverrideFunc);

            EngineeringProductCatalog
                .ImportData(data.EngineeringProductCatalog, importCache, idOverrideFunc);
            EngineeringComponents
                .ImportData(data.EngineeringComponents, importCache, idOverrideFunc);

            // The setter adds the main component to EngineeringComponents if it is not already
            // present.
            MainEngineeringComponent = ImportHelper.GetItem(data.MainEngineeringComponent, importCache, idOverrideFunc, (engineeringComponentData, cache, newId) => EngineeringComponent.Create(engineeringComponentData, cache, newId, EngineeringProductCatalog));

            Connections
                .ImportData(data.Connections, importCache, idOverrideFunc);

            // A null path in the record keeps the current CatalogPath.
            CatalogPath = data.CatalogPath ?? CatalogPath;

            // Only ComponentData2 carries Actions; a plain ComponentData leaves Actions unchanged.
            if (data is ComponentData2 componentData2)
            {
                Actions = componentData2.Actions;
            }
        }

        protected override void ExportDataImpl(ComponentData data, Dictionary<object, object> exportCache)
        {
            // Mirrors the import, and shares exportCache across all the list exports and the
            // main-component export.
            data.Name = Name;
            data.CatalogPath = CatalogPath;

            data.ImportProductCatalog = ImportProductCatalog.ExportData(exportCache);
            data.ImportComponents = ImportComponents.ExportData(exportCache);

            data.EngineeringProductCatalog = EngineeringProductCatalog.ExportData(exportCache);
            data.EngineeringComponents = EngineeringComponents.ExportData(exportCache);

            data.MainEngineeringComponent = MainEngineeringComponent?.ExportData(exportCache);

            data.Connections = Connections.ExportData(exportCache);

            // ParameterSet is exported without the cache.
            data.ParameterSet = ParameterSet.ExportData();

            if (data is ComponentData2 componentData2)
            {
                componentData2.Actions = Actions;
            }
        }

        protected override ComponentData CreateData()
        {
            // Data created by this class is always a ComponentData2, so export writes Actions for
            // it.
            return new ComponentData2(Id);
        }

    }
}
