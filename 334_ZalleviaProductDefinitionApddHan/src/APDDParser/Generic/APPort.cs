namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    /// <summary>Represents a port of a APD model.</summary>
    internal class APPort
    {
        #region Constructors and Destructors

        /// <summary>Creates a new <see cref="APPort"/> instance.</summary>
        /// <param name="id">The unique identifier of the <see cref="APPort"/>.</param>
        /// <param name="name">
        /// The user defined name of the <see cref="APPort"/>.
        /// The locale of the names are set by the APPD.
        /// </param>
        /// <param name="type">The <see cref="APPort"/> type.</param>
        public APPort(
            string id,
            double connectorType,
            ushort latency,
            string name,
            double phyMapping,
            int portPriority,
            double type)
        {
            Id = id;
            Name = name;
            PortPriority = portPriority;
            Type = type;
            PhyMapping = phyMapping;
            Latency = latency;
            ConnectorType = connectorType;
        }

        #endregion

        #region Public Properties

        /// <summary>Gets the unique identifier of this <see cref="APPort"/>.</summary>
        /// <value>
        /// The unique identifier of the <see cref="APPort"/>.
        /// </value>
        public string Id { get; }

        /// <summary>
        /// The user defined name of the <see cref="APPort"/>.
        /// The locale of the names are set by the APPD.
        /// </summary>
        /// <value>
        /// The user defined name of the <see cref="APPort"/>.
        /// The locale of the names are set by the APPD.
        /// </value>
        public string Name { get; }

        /// <summary>
        /// Gets the port priority of the <see cref="APPort"/>.
        /// </summary>
        /// <value>
        /// The port priority of the <see cref="APPort"/>.
        /// </value>
        public int PortPriority { get; }

        /// <summary>Gets the <see cref="APPort"/> type.</summary>
        /// <value>
        /// The <see cref="APPort"/> type.
        /// </value>
        public double Type { get; }

        public double PhyMapping { get; }
        public ushort Latency { get; }

        /// <summary>
        /// Stored as double here, while APDDPort stores ConnectorType as a nullable ushort.
        /// </summary>
        public double ConnectorType { get; }

        #endregion
    }
}
