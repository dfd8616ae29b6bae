/*
 * Connection between two suite components that also acts as a QuickGraph edge. Its edge Source and
 * Target are the connection's source and target components, cast to SuiteComponentBase. It adds a
 * lazily created metadata object, whose property changes are re-raised with a "MetaData." prefix,
 * and a Virgin flag. The flag travels through the base export and import hooks in a
 * SuiteConnectionData, which CreateData supplies as the data type.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using QuickGraph;

namespace Zallevia.ToolSuite.Graph
{
    [DebuggerDisplay("{DebuggerDisplay,nq}")]
    public class SuiteConnectionBase : Connection, IEdge<SuiteComponentBase>
    {
        private bool _virgin;
        private MetaData _metaData;

        public SuiteConnectionBase(Connector sourceConnector, Connector targetConnector)
            : base(sourceConnector, targetConnector)
        {
        }

        public SuiteConnectionBase(ConnectionData connectionData, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
            : base(connectionData, importCache, idOverrideFunc)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException if an end is a component of another type.
        /// </summary>
        public new SuiteComponentBase SourceComponent
        {
            get { return (SuiteComponentBase) base.SourceComponent; }
        }

        public new SuiteComponentBase TargetComponent
        {
            get { return (SuiteComponentBase) base.TargetComponent; }
        }

        /// <summary>
        /// The connectors the connection joins: source and target.
        /// </summary>
        public IEnumerable<Connector> ConnectorItems => new[] { SourceConnector, TargetConnector };

        SuiteComponentBase IEdge<SuiteComponentBase>.Source
        {
            get { return SourceComponent; }
        }

        SuiteComponentBase IEdge<SuiteComponentBase>.Target
        {
            get { return TargetComponent; }
        }

        public MetaData MetaData
        {
            get
            {
                if (_metaData != null)
                {
                    return _metaData;
                }
                _metaData = new MetaData();
                // The handler is attached only when the object is first created, so each change
                // raises one notification; a change to Name is reported as "MetaData.Name".
                _metaData.PropertyChanged += (sender, args) => RaisePropertyChanged("MetaData." + args.PropertyName);
                return _metaData;
            }
        }

        public bool Virgin
        {
            get { return _virgin; }
            set { SetProperty(ref _virgin, value); }
        }

        protected override ConnectionData CreateData()
        {
            // ExportDataImpl casts the data to SuiteConnectionData and relies on this method
            // producing that type.
            return new SuiteConnectionData(Id);
        }

        protected override void ExportDataImpl(ConnectionData data, Dictionary<object, object> exportCache)
        {
            // Base fields are written first, then Virgin is added to the same data object.
            base.ExportDataImpl(data, exportCache);
            ((SuiteConnectionData) data).Virgin = Virgin;
        }

        protected override void ImportDataImpl(ConnectionData data, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc)
        {
            base.ImportDataImpl(data, importCache, idOverrideFunc);
            // Plain ConnectionData is accepted too, and in that case Virgin keeps its current
            // value.
            if (data is SuiteConnectionData)
            {
                var connectionData = ((SuiteConnectionData) data);
                Virgin = connectionData.Virgin;
            }
        }

        public override string ToString()
        {
            // Produces text of the form source->target from the two endpoints.
            return $"{SourceEndpoint}->{TargetEndpoint}";
        }
    }
}
