/*
 * A schema component that carries a tool id, position, image key, lazily created MetaData and an
 * AsyncLock for callers that need exclusive access. ExportDataImpl writes these fields into a
 * SuiteComponentData on top of the base export, and ImportDataImpl reads them back before the base
 * import runs. A separate ImportData path fills parameters and engineering components from a
 * catalog item. IsMaster derives the master role from connector roles and from the persisted
 * connections that target them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;

using Zallevia.ToolSuite.SDK.Data;

using Zallevia.ComponentData.Contract;

using Zallevia.Common.Contract;

using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Json;

// ReSharper disable HeuristicUnreachableCode

namespace Zallevia.ToolSuite.Graph
{
    /// <summary>
    /// Represents a SuiteComponent, supporting user defined tools.
    /// </summary>
    public class SuiteComponentBase : Component
    {
        /// <summary>
        /// Each component made this way gets a fresh random id.
        /// </summary>
        public SuiteComponentBase()
            : this(Guid.NewGuid())
        {
        }



        /// <summary>
        /// The finalizer disposes the lock, so the lock lives as long as the component object.
        /// </summary>
        ~SuiteComponentBase()
        {
            _asyncLock.Dispose();
        }



        /// <summary>
        /// The id constructor runs first, then ToolGuid is assigned through its setter, which
        /// raises PropertyChanged when the value is not empty.
        /// </summary>
        public SuiteComponentBase(Guid toolGuid, Guid id)
            : this(id)
        {
            ToolGuid = toolGuid;
        }

        /// <summary>
        /// This single lock instance backs both LockAsync and Lock.
        /// </summary>
        private readonly AsyncLock _asyncLock = new AsyncLock();

        /// <summary>
        /// Customer data which will be saved in project file (parameter set which will be exported via json during export). 
        /// </summary>
        public ParameterSet ImportParameters { get; } = new ParameterSet();

        #region construction

        public SuiteComponentBase(Guid id)
            : base(id)
        {
        }



        public SuiteComponentBase(ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
            : base(data, importCache, idOverrideFunc)
        {
        }



        /// <summary>
        /// No cancellation is possible through this call, and a null timeout is passed straight
        /// through to the lock.
        /// </summary>
        public Task<IDisposable> LockAsync(TimeSpan? timeout = null)
        {
            return _asyncLock.LockAsync(timeout, CancellationToken.None);
        }



        /// <summary>
        /// Blocking counterpart of LockAsync that uses the same lock instance.
        /// </summary>
        public IDisposable Lock(TimeSpan? timeout = null)
        {
            return _asyncLock.Lock(timeout, CancellationToken.None);
        }

        #endregion


        #region properties

        private string _imageKey;



        public string ImageKey
        {
            get { return _imageKey; }
            set
            {
                // An unchanged value raises no notification.
                if (value == _imageKey) return;
                _imageKey = value;
                RaisePropertyChanged();
            }
        }

        private MetaData _metaData;



        /// <summary>
        /// Created on first read, and its PropertyChanged is forwarded with a "MetaData." prefix,
        /// so a change to "Foo" is raised as "MetaData.Foo". The handler is attached once because
        /// later reads return the cached instance.
        /// </summary>
        public MetaData MetaData
        {
            get
            {
                if (_metaData != null)
                {
                    return _metaData;
                }

                _metaData = new MetaData();
                _metaData.PropertyChanged += (sender, args) => RaisePropertyChanged("MetaData." + args.PropertyName);
                return _metaData;
            }
        }



        /// <summary>
        ///     Gets the connector with the given id. Null if connector was not found.
        /// </summary>
        /// <param name="id"></param>
        /// <returns>The connector or null if not found.</returns>
        public Connector GetConnector(Guid id)
        {
            // If several connectors share an id, the first one in GetConnectors order is returned.
            return GetConnectors().FirstOrDefault(connector => connector.Id == id);
        }



        /// <summary>
        ///     Gets the connector with the given name. Null if connector was not found.
        /// </summary>
        /// <param name="name"></param>
        /// <returns>The connector or null if not found.</returns>
        public Connector GetConnector(string name)
        {
            return GetConnectors().FirstOrDefault(connector => connector.Name == name);
        }



        /// <summary>
        /// Each connection type appears once, however many connectors use it.
        /// </summary>
        public IEnumerable<Guid> GetConnectionTypes()
        {
            return GetConnectors().Select(c => c.ConnectionType).Distinct();
        }



        public string Name
        {
            get { return (string)base.Name; }
            set
            {
                // A null, empty or whitespace name is silently ignored and the current name stays.
                if (string.IsNullOrWhiteSpace(value))
                {
                    return;
                }
                
                base.Name = value;
            }
        }

        private Guid _toolGuid;

        public Guid ToolGuid
        {
            get { return _toolGuid; }
            set
            {
                if (value == _toolGuid) return;
                _toolGuid = value;
                RaisePropertyChanged();
            }
        }

        public bool IsToollessComponent
        {
            get
            {
                // The result is true only when ToolGuid is empty and both the main engineering
                // component's order code and the first import component's order code are null or
                // empty. A missing component or product counts as an empty order code.
                if (string.IsNullOrEmpty(MainEngineeringComponent?.Product?.OrderCode)
                    && ToolGuid.Equals(Guid.Empty))
                {
                    if (string.IsNullOrEmpty(ImportComponents.FirstOrDefault()?.Product?.OrderCode))
                    {
                        return ToolGuid.Equals(Guid.Empty);
                    }
                }

                return false;
            }
        }

        private bool _isPositionSetIntentionally;



        public bool IsPositionSetIntentionally
        {
            get { return _isPositionSetIntentionally; }
            set { SetProperty(ref _isPositionSetIntentionally, value); }
        }

        #region visual properties

        /// <summary>
        ///     Position of the schema block.
        /// </summary>
        private Point _position;

        /// <summary>
        ///     Position of the schema block.
        /// </summary>
        public Point Position
        {
            get { return _position; }
            set { SetProperty(ref _position, value); }
        }

        private bool _virgin;

        public bool Virgin
        {
            get { return _virgin; }
            set { SetProperty(ref _virgin, value); }
        }

        public bool IsDisposed { get; set; }

        public bool IsInitialized
        {
            // The setter adds the hidden parameter the first time it runs, so it exists before any
            // value is written.
            get { return ParameterSet.GetValue<bool>("IsInitialized"); }
            set
            {
                if (!ParameterSet.ContainsParameter("IsInitialized"))
                {
                    ParameterSet.Add(new Parameter<bool>("IsInitialized") { Attributes = ParameterAttributes.NotVisible });
                }

                if (ParameterSet.GetValue<bool>("IsInitialized") != value)
                {
                    ParameterSet.SetValue("IsInitialized", value);
                    RaisePropertyChanged();
                }
            }
        }

        #endregion

        #endregion


        #region public methods

        /// <summary>
        /// returns true if component is master.
        /// Component is master if:
        ///  1) he had at least one master connector (at least one connector which could be a master)
        ///  2) at least one of its connectors which could be a slave is not connected to anything
        /// </summary>
        public bool IsMaster()
        {
            // A single Master connector is enough to make the component master.
            if (GetConnectors().Any(c => c.Role == ConnectorRole.Master))
            {
                return true;
            }

            // Without Master or MasterSlave connectors the component is never master.
            var slaveConnectors = GetConnectors().Where(c => c.Role == ConnectorRole.MasterSlave).ToArray();
            if (slaveConnectors.Length == 0)
            {
                return false;
            }

            // Collects the component's own connections together with those of its engineering
            // components, drops any flagged DisablePersist, and keeps those that target a
            // MasterSlave connector.
            var inOutConnections = Connections.Concat(EngineeringComponents.SelectMany(ec => ec.Connections))
                .Where(c => (c.Attributes & ConnectionAttributes.DisablePersist) != ConnectionAttributes.DisablePersist)
                .Where(con => con.TargetConnector.Role == ConnectorRole.MasterSlave).ToArray();

            // The component is master unless every MasterSlave connector is the target of one of
            // these connections. Example: with S1 and S2 where only S1 is targeted, the result is
            // true.
            if (slaveConnectors.All(c => inOutConnections.FirstOrDefault(con => con.TargetConnector == c) != null))
            {
                return false;
            }

            return true;
        }

        #endregion

        #region export / import

        protected override ComponentData.Contract.ComponentData CreateData()
        {
            // Supplying SuiteComponentData here lets the type check in ExportDataImpl succeed for
            // data the component creates itself.
            return new SuiteComponentData(Id);
        }



        protected override void ExportDataImpl(ComponentData.Contract.ComponentData data, Dictionary<object, object> exportCache)
        {
            // The base fields are written first. Data of any other type gets only the base export.
            base.ExportDataImpl(data, exportCache);
            if (data is SuiteComponentData componentData)
            {
                componentData.ToolGuid = ToolGuid;
                componentData.Virgin = Virgin;
                componentData.Position = Position;
                componentData.ImageKey = ImageKey;
                componentData.ImportParameters = ImportParameters.ExportData();
            }
        }



        protected override void ImportDataImpl(ComponentData.Contract.ComponentData data, Dictionary<object, object> importCache,
            Func<ItemData, Guid> idOverrideFunc)
        {
            // The suite fields are read before the base import, the reverse of the order used in
            // ExportDataImpl.
            if (data is SuiteComponentData componentData)
            {
                ToolGuid = componentData.ToolGuid;
                Virgin = componentData.Virgin;
                Position = componentData.Position;
                ImageKey = componentData.ImageKey;
                ImportParameters.ImportData(componentData.ImportParameters);
            }
            base.ImportDataImpl(data, importCache, idOverrideFunc);
        }



        public void ImportData(CatalogItemData2 catalogItemData)
        {
            // Each call uses a fresh, empty import cache.
            ImportData(catalogItemData, new Dictionary<object, object>());
        }



        public void ImportData(CatalogItemData2 catalogItemData, Dictionary<object, object> importCache)
        {

            ParameterSet.ImportData(catalogItemData.ParameterSet);

            // import all engineering product catalog items
            EngineeringProductCatalog.ImportData(catalogItemData.EngineeringProductCatalog, importCache);

            // import all engineering component catalog items
            var engineeringComponents = new List<EngineeringComponentData>();
            // The main component goes first, followed by the other components minus any entry
            // equal to the main one, so it is not imported twice.
            if (catalogItemData.MainEngineeringComponent != null)
            {
                engineeringComponents.Add(catalogItemData.MainEngineeringComponent);
            }

            if (catalogItemData.EngineeringComponents != null)
            {
                engineeringComponents.AddRange(
                    catalogItemData.EngineeringComponents.Where(ec => ec != catalogItemData.MainEngineeringComponent));
            }
            EngineeringComponents.ImportData(engineeringComponents, importCache);
           
            // Runs only after all engineering components have been imported.
            EngineeringComponents.UpdateFromProducts();

            // Uses the same importCache that EngineeringComponents.ImportData received, and builds
            // a new item against the catalog imported above if needed.
            MainEngineeringComponent = ImportHelper.GetItem(
                catalogItemData.MainEngineeringComponent, importCache,
                null,
                (engineeringComponentData, cache, createNewId) =>
                    EngineeringComponent.Create(
                        engineeringComponentData, cache, createNewId, EngineeringProductCatalog));
        }
        #endregion
    }
}
