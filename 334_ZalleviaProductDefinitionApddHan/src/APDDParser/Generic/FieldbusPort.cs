/*
 * Describes a fieldbus port by type and role. It lists its ports as PortRef entries, each holding
 * only a reference path, rather than as port objects.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class FieldbusPort
    {
        #region Constructors and Destructors

        /// <summary>
        /// FieldbusType and Role are doubles, so exact equality tests on them are subject to
        /// floating-point rounding. The list is stored as given.
        /// </summary>
        public FieldbusPort(IReadOnlyList<PortRef> fieldbusPortList, double fieldbusType, double role)
        {
            FieldbusType = fieldbusType;
            Role = role;
            FieldbusPortList = fieldbusPortList;
        }

        #endregion

        #region Public Properties

        public double FieldbusType { get; }
        public double Role { get; }
        public IReadOnlyList<PortRef> FieldbusPortList { get; }

        #endregion
    }
}
