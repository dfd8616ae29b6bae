/*
 * Immutable ReInit group record of type, name and id whose identity is its Name alone.
 */
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ReInitGroupDefinition
{
    [DebuggerDisplay("{nameof(ReInitGroupDefinition)} {Id}: {Name}")]
    internal class ReInitGroupDefinition : ObservableBase, IReInitGroupDefinition
    {
        public ReInitGroupDefinition(string type, string name, uint id)
        {
            Type = type;
            Name = name;
            Id = id;
        }

        public string Type { get; }

        public string Name { get; }

        public uint Id { get; }

        /// <summary>
        /// String == is ordinal, so case matters; groups with Id 1 and Id 2 but the same name are
        /// equal, and a definition of another kind compares unequal whenever this Name is set.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
            => Name == (other as IReInitGroupDefinition)?.Name;

        public override bool Equals(object obj)
        {
            // Anything that is not an IReInitGroupDefinition, including null, is unequal at once.
            if (obj is IReInitGroupDefinition other)
            {
                return Equals((IPropertyDefinition)other);
            }
            return false;
        }

        /// <summary>
        /// Uses Name alone, as Equals does.
        /// </summary>
        public override int GetHashCode()
            => HashCode.Combine(Name);
    }
}
