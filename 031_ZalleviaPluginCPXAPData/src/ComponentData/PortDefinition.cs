/*
 * Describes one port with its name, port type, physical mapping, latency and optional priority and
 * connector, and compares two port descriptions field by field. Any IPortDefinition can compare
 * equal to this class when all six values match.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using System;
using System.ComponentModel;
using static Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition.IPortDefinition;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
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

        public bool Equals(IPropertyDefinition other)
        {
            // A null argument, or any property definition that is not a port, fails the pattern
            // match and yields false.
            if (!(other is IPortDefinition port))
                return false;
            if (ReferenceEquals(this, port))
                return true;
            // Names compare ordinally and case-sensitively, and two null names match. The nullable
            // priority and connector use lifted equality, so null equals null but null never
            // equals a value: a null priority against 0 gives false.
            return string.Equals(Name, port.Name)
                && PortType == port.PortType
                && PhyMapping == port.PhyMapping
                && Latency == port.Latency
                && PortPriority == port.PortPriority
                && ConnectorType == port.ConnectorType;
        }
    }
}
