using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    /// <summary>
    /// Defines one compatibility flag
    /// </summary>
    public interface ICompatibilityFlag : IPropertyDefinition
    {
        /// <summary>
        /// Gets the object value
        /// </summary>
        object ObjectValue { get; }

        /// <summary>
        /// The key, used in XML
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the definition of the type of data, this <see cref="IAddress"/> refers to
        /// </summary>
        IDataTypeDefinition DataTypeDefinition { get; }
    }
}
