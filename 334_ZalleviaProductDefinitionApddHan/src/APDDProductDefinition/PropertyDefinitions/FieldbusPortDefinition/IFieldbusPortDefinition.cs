/*
 * Property definition for a fieldbus port group, giving its fieldbus type, its role and the ports
 * it contains. Through its base interfaces it also offers equality against other property
 * definitions and raises property change notifications.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.FieldbusPortDefinition
{
    public interface IFieldbusPortDefinition : IPropertyDefinition, IEquatable<IPropertyDefinition>, INotifyPropertyChanged
    {
        FieldbusType Type { get; }

        FieldbusRole Role { get; }

        IReadOnlyList<IPortDefinition> Ports { get; }
    }
}
