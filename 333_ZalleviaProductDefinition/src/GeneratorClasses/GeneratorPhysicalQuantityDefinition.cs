/*
 * Describes a physical quantity by id, localized name and symbol, together with the unit
 * definitions that belong to it. Equality and hashing both use the Id combined with the symbol's
 * default value, so they stay consistent with each other.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using HashCode = Zallevia.Commissioning.Common.HashCode;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class GeneratorPhysicalQuantityDefinition : ObservableBase, IPhysicalQuantityDefinition
    {
        public GeneratorPhysicalQuantityDefinition(uint id, LocalizedString name, LocalizedString symbol, IEnumerable<IPhysicalUnitDefinition> unitDefinitions)
        {
            Id = id;
            Name = name;
            Symbol = symbol;
            UnitDefinitions = unitDefinitions;
        }

        public uint Id { get; }

        public LocalizedString Name { get; }

        public LocalizedString Symbol { get; }

        public IEnumerable<IPhysicalUnitDefinition> UnitDefinitions { get; }

        /// <summary>
        /// Another object is equal only if it is a physical quantity with the same Id and the same
        /// symbol default value. For any other argument the cast yields null, so Id.Equals returns
        /// false and the &amp;&amp; stops before the symbol is read.
        /// </summary>
        public bool Equals(IPropertyDefinition other) =>
            Id.Equals(((other)as IPhysicalQuantityDefinition)?.Id) &&
            object.Equals(Symbol.DefaultValue, (other as IPhysicalQuantityDefinition)?.Symbol.DefaultValue);

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => HashCode.Combine(Id, Symbol.DefaultValue);
    }
}
