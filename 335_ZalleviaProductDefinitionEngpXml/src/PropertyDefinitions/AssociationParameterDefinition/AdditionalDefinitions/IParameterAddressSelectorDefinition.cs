using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines one additional parameter addresses selector
    /// </summary>
    public interface IParameterAddressSelectorDefinition : IPropertyDefinition
    {
        /// <summary>
        /// Gets the identifier.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the value.
        /// </summary>
        string Value { get; }

        /// <summary>
        /// Gets the address axis identifier.
        /// </summary>
        uint AddressAxisId { get; }

        /// <summary>
        /// Gets the address identifier.
        /// </summary>
        uint AddressId { get; }

        /// <summary>
        /// Gets the address indexer.
        /// </summary>
        uint AddressIndexer { get; }

        /// <summary>
        /// Gets the address list indexer.
        /// </summary>
        uint AddressListIndexer { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the name identifier.
        /// </summary>
        uint NameId { get; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        /// Gets the description identifier.
        /// </summary>
        uint DescriptionId { get; }
    }
}
