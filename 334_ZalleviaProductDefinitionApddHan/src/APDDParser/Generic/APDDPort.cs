namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    /// <summary>Describes a port which can be connected to other modules or a fieldbus.</summary>
    internal class APDDPort
    {
        #region Constructors and Destructors

        /// <summary>Creates a new <see cref="APDDPort"/> instance.</summary>
        /// <param name="name">
        /// The user defined name of the <see cref="APDDPort"/>.
        /// The locale of the names are set by the APPD.
        /// </param>
        /// <param name="type">The <see cref="APDDPort"/> type.</param>
        public APDDPort(ushort latency, string name, double phyMapping, double type, ushort? connectorType, byte? portPriority)
        {
            Name = name;
            Type = type;
            PhyMapping = phyMapping;
            Latency = latency;
            ConnectorType = connectorType;
            PortPriority = portPriority;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The user defined name of the <see cref="APDDPort"/>.
        /// The locale of the names are set by the APPD.
        /// </summary>
        /// <value>
        /// The user defined name of the <see cref="APDDPort"/>.
        /// The locale of the names are set by the APPD.
        /// </value>
        public string Name { get; }
        /// <summary>
        /// Nullable, unlike APPort.PortPriority, which is a plain int.
        /// </summary>
        public byte? PortPriority { get; }
        public double Type { get; }
        public double PhyMapping { get; }
        public ushort Latency { get; }
        public ushort? ConnectorType { get; }

        #endregion
    }
}
