/*
 * Represents a directed link between two connectors, and serves as a QuickGraph edge at three
 * levels: component, engineering component and connector. The endpoint components are copied from
 * the connectors when the connection is built or imported. The explicit IEdge and IConnection
 * members only forward these stored values. Export writes both connectors through the shared
 * export cache. Import needs every referenced connector to be in the import cache already, keyed
 * by its ConnectorData object.
 */
using Zallevia.ComponentData.Contract;
using QuickGraph;
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace Zallevia.ComponentData
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class Connection : Item<IConnection, ConnectionData>, IConnection, IEdge<Component>, IEdge<EngineeringComponent>, IEdge<Connector>
    {
        private int _orderId;
        private Zallevia.ComponentData.Contract.ConnectionAttributes _attributes;
        /// <summary>
        /// Set together with the tooltip by SetToolTip and carried through export and import beside
        /// it.
        /// </summary>
        private bool _persistToolTip;
        private Common.Contract.LocalizedString _toolTip;

        /// <summary>
        /// Each connector's Component and EngineeringComponent are read once here. Connector
        /// recomputes those from its parent collection on every read, so these stored values do not
        /// follow a connector that later moves to another parent.
        /// </summary>
        public Connection(Connector sourceConnector, Connector targetConnector)
        {
            this.SourceConnector = sourceConnector;
            this.TargetConnector = targetConnector;
            this.SourceComponent = sourceConnector.Component;
            this.SourceEngineeringComponent = sourceConnector.EngineeringComponent;
            this.TargetEngineeringComponent = targetConnector.EngineeringComponent;
            this.TargetComponent = targetConnector.Component;
        }

        /// <summary>
        /// All state comes from ImportData. The connectors named in data must already sit in
        /// importCache, or the import throws.
        /// </summary>
        public Connection(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            this.ImportData(data, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Falls back to the connector's current component name when the stored component is null,
        /// giving text such as Pump/Out=&gt;Valve/In.
        /// </summary>
        protected virtual string DebuggerDisplay => $"{SourceComponent?.Name ?? SourceConnector.Component?.Name}/{SourceConnector.Name}=>{TargetComponent?.Name ?? TargetConnector.Component?.Name}/{TargetConnector.Name}";

        protected override void ExportDataImpl(ConnectionData data, Dictionary<object, object> exportCache)
        {
            data.OrderId = this.OrderId;
            data.Attributes = this.Attributes;
            data.PersistToolTip = _persistToolTip;
            data.ToolTip = ToolTip;
            // The same exportCache is handed to both connector exports, so they share one export
            // pass with the rest of the document.
            data.SourceConnector = SourceConnector.ExportData(exportCache);
            data.TargetConnector = TargetConnector.ExportData(exportCache);

        }

        protected override void ImportDataImpl(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            base.ImportDataImpl(data, importCache, idOverrideFunc);

            OrderId = data.OrderId;
            Attributes = data.Attributes;
            _persistToolTip = data.PersistToolTip;
            ToolTip = data.ToolTip;
            // Connectors are looked up rather than created, so the connection points at the same
            // Connector instances its owner holds. The four component fields below are derived
            // from these results, so they must come after both lookups.
            SourceConnector = ImportConnector(data.SourceConnector, importCache);
            TargetConnector = ImportConnector(data.TargetConnector, importCache);
            SourceComponent = SourceConnector.Component;
            TargetComponent = TargetConnector.Component;
            SourceEngineeringComponent = SourceConnector.EngineeringComponent;
            TargetEngineeringComponent = TargetConnector.EngineeringComponent;

        }

        /// <summary>
        /// Returns the live Connector registered under this exact ConnectorData. A null cache or a
        /// missing entry throws InvalidOperationException, so connectors must be imported before
        /// any connection that references them.
        /// </summary>
        private Connector ImportConnector(ConnectorData connectorData, Dictionary<object, object> importCache)
        {
            if (importCache != null && importCache.TryGetValue(connectorData, out object connector))
            {
                return (Connector)connector;
            }

            throw new InvalidOperationException("Connector not found!");
        }

        protected override ConnectionData CreateData()
        {
            return new ConnectionData(Id);
        }

        public int OrderId
        {
            get => _orderId;
            set => this.SetProperty(ref _orderId, value);
        }

        public ConnectionAttributes Attributes
        {
            get => _attributes;
            set => this.SetProperty(ref _attributes, value);
        }

        public Common.Contract.LocalizedString ToolTip
        {
            get => _toolTip;
            // The setter is private so that tooltip changes go through SetToolTip, which also
            // records the persist flag.
            private set => this.SetProperty(ref _toolTip, value);
        }

        public void SetToolTip(Common.Contract.LocalizedString toolTip, bool persist)
        {
            _persistToolTip = persist;
            ToolTip = toolTip;
        }

        /// <summary>
        /// A new Endpoint is built on every read from the stored fields, so it is never cached and
        /// reflects later property changes.
        /// </summary>
        public Endpoint SourceEndpoint => new Endpoint(SourceComponent, SourceEngineeringComponent, SourceConnector);

        public Endpoint TargetEndpoint => new Endpoint(TargetComponent, TargetEngineeringComponent, TargetConnector);

        public Component SourceComponent { get; private set; }

        public EngineeringComponent SourceEngineeringComponent { get; private set; }

        public Connector SourceConnector { get; private set; }

        public Component TargetComponent { get; private set; }

        public EngineeringComponent TargetEngineeringComponent { get; private set; }

        public Connector TargetConnector { get; private set; }

        /// <summary>
        /// These explicit implementations let one connection object act as an edge in graphs whose
        /// vertices are components, engineering components or connectors.
        /// </summary>
        Component IEdge<Component>.Source => SourceComponent;
        EngineeringComponent IEdge<EngineeringComponent>.Source => SourceEngineeringComponent;
        Connector IEdge<Connector>.Source => SourceConnector;
        Component IEdge<Component>.Target => TargetComponent;
        EngineeringComponent IEdge<EngineeringComponent>.Target => TargetEngineeringComponent;
        Connector IEdge<Connector>.Target => TargetConnector;

        /// <summary>
        /// Returns the concrete properties typed as the contract interfaces that IConnection
        /// exposes.
        /// </summary>
        Contract.IConnector IConnection.SourceConnector => SourceConnector;

        Contract.IComponent IConnection.SourceComponent => SourceComponent;

        Contract.IEngineeringComponent IConnection.SourceEngineeringComponent => SourceEngineeringComponent;

        Contract.IConnector IConnection.TargetConnector => TargetConnector;

        Contract.IComponent IConnection.TargetComponent => TargetComponent;

        Contract.IEngineeringComponent IConnection.TargetEngineeringComponent => TargetEngineeringComponent;

        /// <summary>
        /// Formatted from the two freshly built endpoints, so the text depends on Endpoint's own
        /// ToString.
        /// </summary>
        public override string ToString()
        {
            return $"{SourceEndpoint}->{TargetEndpoint}";
        }
    }
}
