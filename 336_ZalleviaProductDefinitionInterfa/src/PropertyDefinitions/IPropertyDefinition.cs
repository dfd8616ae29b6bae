namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions
{
    using System;

    // Implemented by the definitions of 333 and the parsers, which all compare themselves with another property
    // definition.

    /// <summary>
    /// Base of every definition a product offers (parameters, methods, channels, data types, ...).
    /// </summary>
    public interface IPropertyDefinition : IEquatable<IPropertyDefinition>
    {
    }
}
