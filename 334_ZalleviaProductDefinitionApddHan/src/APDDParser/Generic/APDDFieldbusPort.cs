using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    /// <summary>Holds all informations about a complete fieldbus port.</summary>
    internal class APDDFieldbusPort
    {
        #region Constructors and Destructors

        /// <summary>Creates a new <see cref="APDDFieldbusPort"/> instance.</summary>
        /// <param name="fieldbusPortList">
        /// The <see cref="APDDPort"/>s that are included on the fieldbus port.
        /// </param>
        public APDDFieldbusPort(
            IReadOnlyList<APDDPort> fieldbusPortList,
            double fieldbusType,
            double role)
        {
            FieldbusType = fieldbusType;
            Role = role;
            // The list is kept as passed in, so changes made by the caller through its own
            // reference stay visible here.
            FieldbusPortList = fieldbusPortList;
        }

        #endregion

        #region Public Properties

        public double FieldbusType { get; }
        public double Role { get; }

        /// <summary>Gets all <see cref="APDDPort"/>s that are included on the fieldbus port.</summary>
        /// <value>
        /// All <see cref="APDDPort"/>s that are included on the fieldbus port.
        /// </value>
        public IReadOnlyList<APDDPort> FieldbusPortList { get; }

        #endregion
    }
}
