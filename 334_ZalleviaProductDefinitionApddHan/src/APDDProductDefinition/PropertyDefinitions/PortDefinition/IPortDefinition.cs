/*
 * Property definition for one port. Latency is a ushort, so it ranges from 0 to 65535. PhyMapping
 * is a signed byte, so negative values are allowed. PortPriority and ConnectorType are nullable,
 * so either one may be absent.
 */
using System;
using System.ComponentModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.PortDefinition
{
    public interface IPortDefinition : IPropertyDefinition, IEquatable<IPropertyDefinition>, INotifyPropertyChanged
    {
        string Name { get; }

        ApPortType PortType { get; }

        sbyte PhyMapping { get; }

        ushort Latency { get; }

        byte? PortPriority { get; }

        ConnectorType? ConnectorType { get; }
    }
}
