/*
 * Holds a fieldbus port description (type, role and its list of ports) and gives it value equality
 * against any IFieldbusPortDefinition, not only this class. Equality checks the two enum values
 * first, then compares the port lists, leaving each pair of ports to the ports' own default
 * equality.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Data.ComponentData
{
    public class FieldbusPortDefinition : IFieldbusPortDefinition
    {
        public FieldbusType Type { get; set; }
        public FieldbusRole Role { get; set; }
        public IReadOnlyList<IPortDefinition> Ports { get; set; }

        public bool Equals(IPropertyDefinition other)
        {
            // A null argument, or a property definition of another kind, fails the pattern match
            // and yields false.
            if (!(other is IFieldbusPortDefinition fieldbusPort))
                return false;
            if (ReferenceEquals(this, fieldbusPort))
                return true;
            // Port lists match when both refer to the same list, including both null; when only
            // one is null they differ; otherwise they need equal length and equal elements in the
            // same order.
            return Type == fieldbusPort.Type
                && Role == fieldbusPort.Role
                && (ReferenceEquals(Ports, fieldbusPort.Ports)
                    || (Ports != null && fieldbusPort.Ports != null && Ports.SequenceEqual(fieldbusPort.Ports)));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
