/*
 * Describes one unit of measure by id, localized name and symbol, with a link to its physical
 * quantity and optional extra attributes. Two units are equal when both the Id and the symbol's
 * default value match.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using HashCode = Zallevia.Commissioning.Common.HashCode;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class GeneratorPhysicalUnitDefinition : ObservableBase, IPhysicalUnitDefinition
    {
        public GeneratorPhysicalUnitDefinition(uint id, LocalizedString name, LocalizedString symbol, IPhysicalQuantityDefinition physicalQuantityDefinition, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes = null)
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

        #region Overrides

        /// <summary>
        /// An argument that is not a unit casts to null, so the Id comparison is false and the
        /// symbol is never read.
        /// </summary>
        public bool Equals(IPropertyDefinition other) =>
            Id.Equals(((other)as IPhysicalUnitDefinition)?.Id) &&
            object.Equals(Symbol.DefaultValue, (other as IPhysicalUnitDefinition)?.Symbol.DefaultValue);

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        /// <summary>
        /// Uses Id alone although Equals also checks the symbol. This stays consistent because
        /// equal units always share an Id, but units with one Id and different symbols share a
        /// hash.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(Id);

        /// <summary>
        /// Formats the name followed by the symbol in parentheses, using each LocalizedString's own
        /// ToString.
        /// </summary>
        public override string ToString() => $"{Name} ({Symbol})";

        #endregion
    }
}
