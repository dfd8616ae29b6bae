/*
 * Settable property definition of one port: name, type, physical mapping, latency, and an optional
 * priority and connector type.
 */
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;

namespace Zallevia.FunctionTool.APServices.ApddHandling.Catalog
{
    public class PortDefinition : IPortDefinition
    {
        public string Name { get; set; }
        public ApPortType PortType { get; set; }
        public sbyte PhyMapping { get; set; }
        public ushort Latency { get; set; }
        public byte? PortPriority { get; set; }
        public ConnectorType? ConnectorType { get; set; }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Equal to another port definition of the same name and port type.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
        {
            // Only Name and PortType count, so ports that differ in mapping, latency, priority or
            // connector are equal. Name uses ordinal string equality, and an other that is not a
            // port is unequal.
            return Equals(Name, (other as IPortDefinition)?.Name) &&
                   Equals(PortType, (other as IPortDefinition)?.PortType);
        }
    }
}
