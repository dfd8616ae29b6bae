/*
 * Merges data type definitions that describe one type across several product definitions into a
 * single IDataTypeDefinition. The constructor copies identity and size fields from the first
 * definition and merges the localized names of all of them. It then gathers every additional
 * attribute, tagged with the product definition it came from, and merges those through the shared
 * MergedObjectProvider. HasConflict reports whether the definitions disagree on type, signedness
 * or bit count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;


namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DataTypeDefinition
{
    internal class MergedDataTypeDefinition
        : MergedPropertyDefinition,
            IDataTypeDefinition
    {
        public MergedDataTypeDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions,
            MergedObjectProvider mergedObjectProvider)
            : base(mergeablePropertyDefinitions)
        {
            // PropertyDefinitions is read after the base constructor has run, and listing it once
            // gives the field copy and the attribute collection below the same sequence.
            var mergeablePropertyDefinitionList = this.PropertyDefinitions.ToList();

            var dataTypes = mergeablePropertyDefinitionList
                .Select(x => x.PropertyDefinition as IDataTypeDefinition)
                .ToList();
            // Id, Type, BitCount, ByteCount and IsSigned come from the first definition only;
            // First throws if the list is empty.
            var representative = dataTypes.First();

            this.Id = representative.Id;
            this.Type = representative.Type;
            this.Name = MergedPropertyDefinition.MergeLocalizedString(dataTypes.Select(x => x.Name));
            this.BitCount = representative.BitCount;
            this.ByteCount = representative.ByteCount;
            this.IsSigned = representative.IsSigned;

            // Pairs each attribute with its owner's ProductDefinitionId; a null attribute
            // collection becomes an empty array, so definitions without attributes add nothing.
            var additionalPropertyDefinitionAttributesWithProductId = mergeablePropertyDefinitionList
                .SelectMany(x => ((IDataTypeDefinition) x.PropertyDefinition).AdditionalPropertyDefinitionAttributes
                    ?.Select(y => (ProductDefinitionId: x.ProductDefinitionId, PropertyDefinitionAttribute: y)) ??
                    Array.Empty<(Guid ProductDefinitionId, IPropertyDefinitionAttribute PropertyDefinitionAttribute)>())
                .ToList();

            this.AdditionalPropertyDefinitionAttributes =
                GetMergedAdditionalPropertyDefinitionAttributes(
                    additionalPropertyDefinitionAttributesWithProductId, mergedObjectProvider);
        }

        /// <inheritdoc />
        public uint Id { get; }

        /// <inheritdoc />
        public Type Type { get; }

        /// <inheritdoc />
        public LocalizedString Name { get; }

        /// <inheritdoc />
        public uint BitCount { get; }

        /// <inheritdoc />
        public uint ByteCount { get; }

        /// <inheritdoc />
        public bool IsSigned { get; }

        /// <inheritdoc />
        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            var definitions = mergeablePropertyDefinitions.ToList()
                .Select(x => x.PropertyDefinition as IDataTypeDefinition).ToList();

            // A lookup's Count is its number of distinct keys, so BitCount values 8 and 16 give 2
            // keys and a conflict; the checks run Type, IsSigned, BitCount and stop at the first
            // difference.
            if (definitions.ToLookup(x => x.Type, x => x.Type).Count > 1)
            {
                return true;
            }

            if (definitions.ToLookup(x => x.IsSigned, x => x.IsSigned).Count > 1)
            {
                return true;
            }

            if (definitions.ToLookup(x => x.BitCount, x => x.BitCount).Count > 1)
            {
                return true;
            }

            return false;
        }
    }
}
