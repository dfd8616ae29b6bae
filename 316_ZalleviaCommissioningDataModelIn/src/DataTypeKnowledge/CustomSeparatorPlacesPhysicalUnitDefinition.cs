using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.DataTypeKnowledge
{
    /// <summary>
    /// Custom Physical unit with custom separator place
    /// </summary>
    public class CustomSeparatorPlacesPhysicalUnitDefinition : ObservableBase, IPhysicalUnitDefinition
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomSeparatorPlacesPhysicalUnitDefinition"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="name">The name.</param>
        /// <param name="symbol">The symbol.</param>
        /// <param name="physicalQuantityDefinition">The physical quantity definition.</param>
        /// <param name="additionalPropertyDefinitionAttributes">The additional object definition attributes.</param>
        /// <param name="places">Parameter for Separator places in case of exponential values.</param>
        public CustomSeparatorPlacesPhysicalUnitDefinition(uint id, LocalizedString name, LocalizedString symbol,
            IPhysicalQuantityDefinition physicalQuantityDefinition, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes,
            uint places)
        {
            // SeparatorPlaces is the only member beyond the IPhysicalUnitDefinition members.
            Id = id;
            Name = name;
            Symbol = symbol;
            PhysicalQuantityDefinition = physicalQuantityDefinition;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
            SeparatorPlaces = places;
        }

        /// <summary>
        /// Separator places to use for exponential values of this unit.
        /// </summary>
        public uint SeparatorPlaces { get; }

        /// <summary>
        /// Gets the id.
        /// </summary>
        /// <value>
        /// The id.
        /// </value>
        public uint Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public LocalizedString Name { get; }

        /// <summary>
        /// Gets the symbol.
        /// </summary>
        /// <value>
        /// The symbol.
        /// </value>
        public LocalizedString Symbol { get; }

        /// <summary>
        /// Gets the physical quantity.
        /// </summary>
        /// <value>
        /// The physical quantity.
        /// </value>
        public IPhysicalQuantityDefinition PhysicalQuantityDefinition { get; }

        /// <summary>
        /// Gets the additional object definition attributes.
        /// </summary>
        /// <value>
        /// The additional object definition attributes.
        /// </value>
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Indicates whether the current object is equal to another object.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        public bool Equals(IPropertyDefinition other)
        {
            // Equal only when Id and default symbol both match; anything that is not a physical
            // unit gives a null Id and so is unequal. A null Symbol on this instance throws.
            return Equals(Id, (other as IPhysicalUnitDefinition)?.Id) && Equals(Symbol.DefaultValue, (other as IPhysicalUnitDefinition)?.Symbol.DefaultValue);
        }

        /// <summary>
        /// Indicates whether the current object is equal to another object.
        /// </summary>
        /// <param name="obj">A object to compare with this object.</param>
        public override bool Equals(object obj)
        {
            // Routes to the IPropertyDefinition overload, so non-definitions compare unequal.
            return Equals(obj as IPropertyDefinition);
        }

        /// <summary>
        /// Hash function.
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Hashes only Id, which stays consistent with Equals because equal objects share an
            // Id.
            return HashCode.Combine(Id);
        }

        /// <summary>
        /// Returns a <see cref="System.String" /> that represents this instance.
        /// </summary>
        /// <returns>
        /// A <see cref="System.String" /> that represents this instance.
        /// </returns>
        public override string ToString()
        {
            // E.g. name "Metre" with symbol "m" gives "Metre (m)", relying on LocalizedString's
            // ToString.
            return Name + " (" + Symbol + ")";
        }
    }
}
