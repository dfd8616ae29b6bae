/*
 * Merges the physical-quantity definitions of several product definitions into one. The
 * constructor takes the Id from the first source, merges names and symbols, and builds one unit
 * per distinct unit Id across all sources. Each unit's attributes carry the Guid of the product
 * definition they came from.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.PropertyDefinitions.PhysicalQuantityDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.PhysicalQuantityDefinition
{
    internal class MergedPhysicalQuantityDefinition : MergedPropertyDefinition, IPhysicalQuantityDefinition
    {
        public MergedPhysicalQuantityDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
            : base(mergeablePropertyDefinitions)
        {
            // Each entry keeps its product definition Guid. An entry that does not implement
            // IPhysicalQuantityDefinition becomes null through the as cast, and the dereferences
            // below then throw.
            var physicalQuantityDefinitions = PropertyDefinitions
                .ToList()
                .Select(x => (x.ProductDefinitionId, x.PropertyDefinition as IPhysicalQuantityDefinition))
                .ToList();
            // First throws when no definitions were supplied, and the merged Id comes from this
            // entry alone.
            var first = physicalQuantityDefinitions.First();

            Id = first.Item2.Id;
            Name = MergeLocalizedString(physicalQuantityDefinitions.Select(x => x.Item2.Name));
            Symbol = MergeLocalizedString(physicalQuantityDefinitions.Select(x => x.Item2.Symbol));
            // This runs after Id, Name and Symbol are set, because this instance is handed to each
            // unit as its quantity.
            UnitDefinitions = MergePhysicalUnitDefinitions(physicalQuantityDefinitions);
        }

        public uint Id { get; }

        public Commissioning.Common.Interfaces.Types.LocalizedString Name { get; }

        public Commissioning.Common.Interfaces.Types.LocalizedString Symbol { get; }

        public IEnumerable<IPhysicalUnitDefinition> UnitDefinitions { get; }

        /// <summary>
        /// No conflict is ever reported for physical quantities, whatever the sources contain.
        /// </summary>
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            return false;
        }

        private IEnumerable<IPhysicalUnitDefinition> MergePhysicalUnitDefinitions(
            IEnumerable<(System.Guid, IPhysicalQuantityDefinition)> physicalQuantityDefinitions)
        {
            var result = new List<IPhysicalUnitDefinition>();

            // Pairs each unit with its source tuple, then groups by unit Id. For example, sources
            // with units {1,2} and {2,3} give keys 1, 2 and 3 in first-seen order, with unit 2
            // merged from both.
            var list = physicalQuantityDefinitions
                .SelectMany(x => x.Item2.UnitDefinitions, (x, y) => (x, y))
                .ToLookup(x => x.y.Id, x => x)
                .ToList();

            foreach (var physicalUnits in list)
            {
                var units = physicalUnits.ToList();

                var name = MergeLocalizedString(units.Select(x => x.Item2.Name));
                var symbol = MergeLocalizedString(units.Select(x => x.Item2.Symbol));

                var additionalPropertyDefinitionAttributes = units
                    .SelectMany(
                        x => x.Item2.AdditionalPropertyDefinitionAttributes,
                        (x, y) => (x.Item1.Item1, y)).ToList();

                result.Add(new PhysicalUnitDefinition(
                    physicalUnits.Key,
                    name,
                    symbol,
                    this,
                    GetMergedAdditionalPropertyDefinitionAttributes(
                        additionalPropertyDefinitionAttributes,
                        null)));
            }

            return result;
        }
    }
}
