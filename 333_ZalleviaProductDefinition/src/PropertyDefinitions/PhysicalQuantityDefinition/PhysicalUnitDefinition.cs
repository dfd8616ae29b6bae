/*
 * Holds one unit of a physical quantity: an id, a localized name and symbol, a link back to its
 * quantity, and extra definition attributes. Equality uses the id and the symbol's default value,
 * while the hash uses the id alone, which still keeps equal instances hashing alike. Neither of
 * them reads the quantity link, so comparing units does not walk into the quantity's unit list.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;

namespace Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition
{
    [DebuggerDisplay("{nameof(PhysicalUnitDefinition)} {Id}: {Name}")]
    internal class PhysicalUnitDefinition : IPhysicalUnitDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public PhysicalUnitDefinition(uint id,
            LocalizedString name,
            LocalizedString symbol,
            IPhysicalQuantityDefinition physicalQuantityDefinition,
            IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes
        )
        {
            Id = id;
            Name = name;
            Symbol = symbol;
            PhysicalQuantityDefinition = physicalQuantityDefinition;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        public uint Id { get; }

        public LocalizedString Name { get; }

        public LocalizedString Symbol { get; }

        public IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// An argument that is not an IPhysicalUnitDefinition, including a quantity with the same
        /// id, compares as unequal because its id comes back null.
        /// </summary>
        public bool Equals(IPropertyDefinition other) =>
            Id.Equals((other as IPhysicalUnitDefinition)?.Id)
                && object.Equals(Symbol.DefaultValue, (other as IPhysicalUnitDefinition)?.Symbol.DefaultValue);

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);
        public override int GetHashCode() => HashCode.Combine(Id);
        /// <summary>
        /// The name contributes its Value, but Symbol is concatenated through its own ToString.
        /// </summary>
        public override string ToString() => Name.Value + " (" + Symbol + ")";
    }
}
