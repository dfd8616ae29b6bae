/*
 * Describes a product variant by its address, localized name and description, and a set of extra
 * attributes.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition
{
    public interface
        IVariantDefinition : IPropertyDefinition
    {
        #region public Properties

        IVariantAddress Address { get; }

        LocalizedString Name { get; }

        LocalizedString Description { get; }

        /// <summary>
        /// Holds attributes beyond the fixed address, name and description, in the same form used
        /// by the process data and unit definitions.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        #endregion
    }
}
