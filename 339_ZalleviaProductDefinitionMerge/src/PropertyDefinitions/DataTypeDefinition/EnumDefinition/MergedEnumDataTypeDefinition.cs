/*
 * Combines the enum data types of several product definitions into one enum, merging entries that
 * group together and resolving the base data type through a lookup keyed by id. The constructor
 * reads the sources from the base class, merges their entries, then takes the base type from the
 * first source.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DataTypeDefinition.EnumDefinition
{
    /// <summary>
    /// The merged data type definition enum.
    /// </summary>
    /// <seealso cref="IEnumDataTypeDefinition" />
    internal class MergedEnumDataTypeDefinition : MergedDataTypeDefinition, IEnumDataTypeDefinition
    {
        public MergedEnumDataTypeDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, ILookup<uint, IMergedPropertyDefinition> dataTypeDefinitionForEnumsLookup, MergedObjectProvider mergedObjectProvider )
            : base(mergeablePropertyDefinitions, mergedObjectProvider)
        {
            // Each source is cast with as, so a source that is not an enum definition gives a null
            // Item2.
            var productDefinedEnumDataTypeDefinitions = this.PropertyDefinitions.ToList()
                .Select(x => (x.ProductDefinitionId, x.PropertyDefinition as IEnumDataTypeDefinition)).ToList();

            // First throws when there are no sources; only this first source decides the base data
            // type.
            var first = productDefinedEnumDataTypeDefinitions.First();

            this.EnumEntries = MergeEnumEntries(productDefinedEnumDataTypeDefinitions);

            // The lookup group for this id must hold an entry or First throws; a match that is not
            // an IDataTypeDefinition becomes null.
            this.EnumEntryBaseDataTypeDefinition = dataTypeDefinitionForEnumsLookup[first.Item2.EnumEntryBaseDataTypeDefinition.Id].First() as IDataTypeDefinition;
        }

        public IEnumerable<EnumEntry> EnumEntries { get; }

        public IDataTypeDefinition EnumEntryBaseDataTypeDefinition { get; }

        private IEnumerable<EnumEntry> MergeEnumEntries(IEnumerable<(Guid, IEnumDataTypeDefinition)> enumDataTypeDefinitions)
        {
            var mergedEnumEntries = new List<EnumEntry>();
            // Pairs every entry with its source and groups by the entry itself, so entries that
            // compare equal across products fall into one group.
            var byEnumEntry =
                from v in enumDataTypeDefinitions.SelectMany(x => x.Item2.EnumEntries.Select(y => (x, y)))
                group v by v.y;

            foreach (var by in byEnumEntry)
            {
                var mergeLocalizedString = MergedPropertyDefinition.MergeLocalizedString(by.ToList().Select(x => x.Item2.Name));
                // The merged entry takes its index from the group key and gets the growing result
                // list and this owner.
                mergedEnumEntries.Add(new EnumEntry(by.Key.Index, mergeLocalizedString, mergedEnumEntries, this));
            }
            return mergedEnumEntries;
        }

        public EnumEntry GetEnumEntry(System.Numerics.BigInteger id)
        {
            // Returns null when no entry has the given index.
            return this.EnumEntries?.FirstOrDefault(x => x.Index == id);
        }
    }
}
