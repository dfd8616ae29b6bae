/*
 * Holds one physical quantity: an id, a localized name and symbol, and the units that belong to
 * it. Equality and hashing both use only the id and the symbol's default value, so equal instances
 * hash alike.
 */
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;

namespace Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition
{
    [DebuggerDisplay("{nameof(PhysicalQuantityDefinition)} {Id}: {Name}")]
    internal class PhysicalQuantityDefinition : IPhysicalQuantityDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public PhysicalQuantityDefinition(uint id, LocalizedString name, LocalizedString symbol, IEnumerable<IPhysicalUnitDefinition> unitDefinitions)
        {
            Id = id;
            Name = name;
            Symbol = symbol;
            UnitDefinitions = unitDefinitions;
        }

        public uint Id { get; }

        public LocalizedString Name { get; }

        public LocalizedString Symbol { get; }

        /// <summary>
        /// The only settable member; equality and hashing ignore it, so replacing the list does not
        /// change how the instance behaves as a key.
        /// </summary>
        public IEnumerable<IPhysicalUnitDefinition> UnitDefinitions { get; set; }

        /// <summary>
        /// An argument that is not an IPhysicalQuantityDefinition gives a null id, which never
        /// equals Id, so the result is false.
        /// </summary>
        public bool Equals(IPropertyDefinition other) =>
                Id.Equals((other as IPhysicalQuantityDefinition)?.Id)
                && object.Equals(Symbol.DefaultValue, (other as IPhysicalQuantityDefinition)?.Symbol.DefaultValue);

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);
        public override int GetHashCode() => HashCode.Combine(Id, Symbol.DefaultValue);
    }
}
