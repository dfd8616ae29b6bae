/*
 * Holds a module's port lists in two mutable List properties, which the constructor fills from
 * optional arguments.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    /// <summary>
    /// Lists all adapter ports of a module.
    /// </summary>
    internal class APDDPorts
    {
        /// <summary>
        /// Both arguments default to null, so new APDDPorts() leaves both lists null rather than
        /// empty, and the lists are stored as passed, not copied.
        /// </summary>
        public APDDPorts(List<APDDFieldbusPort> fieldbusList = null, List<APDDPort> portList = null)
        {
            PortList = portList;
            FieldbusList = fieldbusList;
        }

        public List<APDDPort> PortList { get; set; }
        public List<APDDFieldbusPort> FieldbusList { get; set; }
    }
}
