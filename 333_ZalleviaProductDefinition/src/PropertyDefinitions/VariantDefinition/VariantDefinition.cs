/*
 * Product variant definition keyed by its address, with a localized name and description and extra
 * attributes. Equality against any IVariantDefinition and the hash both use Address only, and
 * ToString shows the localized name.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.VariantDefinition
{
    [DebuggerDisplay("{nameof(VariantDefinition)} {Address}: {Name}")]
    internal class VariantDefinition : ObservableBase, IVariantDefinition
    {
        public VariantDefinition(IVariantAddress address,
                                 LocalizedString name,
                                 LocalizedString description,
                                 IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            Address = address;
            Name = name;
            Description = description;
            // ToList snapshots the attributes, so later changes to the caller's collection or a
            // lazy query are not seen, and a null argument stays null rather than becoming an
            // empty list.
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes?.ToList();
        }

        public IVariantAddress Address { get; }

        public LocalizedString Name { get; }

        public LocalizedString Description { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        public bool Equals(IPropertyDefinition other)
            => Equals(Address, (other as IVariantDefinition)?.Address);

        public override bool Equals(object obj)
        {
            // Non-variant objects and null return false before any address is compared.
            if (obj is IVariantDefinition other)
            {
                return Equals((IPropertyDefinition)other);
            }
            return false;
        }

        public override int GetHashCode()
            => HashCode.Combine(Address);

        /// <summary>
        /// A null localized value prints as an empty string.
        /// </summary>
        public override string ToString()
            => Name.Value ?? "";
    }
}
