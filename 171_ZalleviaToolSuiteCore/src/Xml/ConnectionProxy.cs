using System;
using System.Xml.Serialization;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Manifest;
using Zallevia.ToolSuite.Graph.Xml;

namespace Zallevia.ToolSuite.Core.Xml
{
    /// <summary>
    /// Serializable proxy instance of a <see cref="Connection"/> object.
    /// </summary>
    public class ConnectionProxy : EdgeProxy<Connection, Component>
    {
        /// <summary>
        /// Initializes a new instance of the ConnnectionProxy class.
        /// </summary>
        public ConnectionProxy()
        {
        }

        /// <summary>
        /// Initializes a new instance of the ConnnectionProxy class.
        /// </summary>
        public ConnectionProxy(Connection connection, ObjectManager objManager) : base(connection, objManager)
        {
            // The constructor and CreateEdge together round-trip the tooltip persistence flags: a
            // tooltip is written only when the connection asks for it to be persisted, and on load
            // its presence alone restores that flag.
            ConnectionGuid = connection.ConnectionGuid;
            // Storing null here, rather than an empty string, matters because
            // SourceToolTipSpecified tests for null and CreateEdge reads it back as
            // PersistSourceToolTip.
            SourceToolTip = connection.PersistSourceToolTip ? connection.SourceToolTip : null;
            TargetToolTip = connection.PersistTargetToolTip ? connection.TargetToolTip : null;
            // Only the connector ids are stored; CreateEdge resolves them back through the source
            // and target components, so the ids must match connectors on those components.
            SourceConnector = connection.SourceConnector.Id;
            TargetConnector = connection.TargetConnector.Id;
            // The parameter set is always proxied here, so the connection's ParameterSet is
            // dereferenced without a null check.
            ParameterSet = new ParameterSetProxy(connection.ParameterSet, objManager);
        }

        /// <summary>
        /// Gets or sets the unique identification of this object.
        /// </summary>
        [XmlElement]
        public Guid ConnectionGuid { get; set; }

        /// <summary>
        /// Gets or sets the tooltip of the source connector of this connection.
        /// </summary>
        [XmlElement]
        public string SourceToolTip { get; set; }

        /// <summary>
        /// Gets or sets the tooltip of the target connector of this connection.
        /// </summary>
        [XmlElement]
        public string TargetToolTip { get; set; }

        /// <summary>
        /// Gets or sets the identification of the source connector of this connection.
        /// </summary>
        [XmlElement]
        public Guid SourceConnector { get; set; }

        /// <summary>
        /// Gets or sets the identification of the target connector of this connection.
        /// </summary>
        [XmlElement]
        public Guid TargetConnector { get; set; }

        /// <summary>
        /// Gets or sets the parameter set of this object.
        /// </summary>
        [XmlElement]
        public ParameterSetProxy ParameterSet { get; set; }

        /// <summary>
        /// Returns the vertex id of the given Component
        /// </summary>
        /// <param name="vertex">The requested Component</param>
        /// <returns>The component id</returns>
        protected override Guid GetVertexId(Component vertex)
        {
            return vertex.Id;
        }

        /// <inheritdoc />
        protected override void BuildEdge(Connection connection)
        {
            // The base edge is built first, and only then is the parameter set replaced from the
            // proxy.
            base.BuildEdge(connection);

            // A null proxy leaves whatever parameter set the connection already had.
            if (ParameterSet != null)
            {
                connection.ParameterSet = ParameterSet.CreateObject();
            }
        }

        /// <summary>
        /// Creates a new unattached edge
        /// </summary>
        /// <param name="source">Source component</param>
        /// <param name="target">Target component</param>
        /// <returns>The new edge</returns>
        protected override Connection CreateEdge(Component source, Component target)
        {
            // An empty ConnectionGuid picks the constructor without an id, so the connection does
            // not keep an empty identifier.
            Connection connection = ConnectionGuid == Guid.Empty
                ? new Connection(source.GetConnector(SourceConnector), target.GetConnector(TargetConnector))
                : new Connection(ConnectionGuid, source.GetConnector(SourceConnector), target.GetConnector(TargetConnector));

            // The Specified flags mirror the null checks from writing, so a tooltip that was saved
            // stays persisted after another save.
            connection.PersistSourceToolTip = SourceToolTipSpecified;
            connection.PersistTargetToolTip = TargetToolTipSpecified;

            return connection;
        }

        /// <summary>
        /// Gets a value indicating whether the Source <c>ToolTip</c> is set.
        /// </summary>
        public bool SourceToolTipSpecified => SourceToolTip != null;

        /// <summary>
        /// Gets a value indicating whether the Target <c>ToolTip</c> is set.
        /// </summary>
        public bool TargetToolTipSpecified => TargetToolTip != null;
    }
}
