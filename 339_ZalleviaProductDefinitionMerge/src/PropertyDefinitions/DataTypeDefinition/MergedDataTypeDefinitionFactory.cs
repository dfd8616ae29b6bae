/*
 * Chooses which merged data type class builds a group of mergeable definitions, from the runtime
 * type of the group's first definition. Enum and union merges also receive a lookup from Id to
 * already merged definitions, built lazily from the list given to the constructor. Every
 * definition the factory creates shares one MergedObjectProvider built from the product
 * properties.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;


namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DataTypeDefinition
{
    internal class MergedDataTypeDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        private readonly List<IMergedPropertyDefinition> _alreadyMergedPropertyDefinitions;
        private readonly MergedObjectProvider _mergedObjectProvider;

        /// <summary>
        /// Built at the first enum merge and then reused, so it reflects the merged list as it was
        /// at that moment; each entry is cast to IDataTypeDefinition for its Id.
        /// </summary>
        private ILookup<uint, IMergedPropertyDefinition> _dataTypeDefinitionForEnumsLookup;

        private ILookup<uint, IMergedPropertyDefinition> _dataTypeDefinitionForUnionsLookup;

        public MergedDataTypeDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions,
            List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions)
        {
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
            // The list reference is kept, not copied, so entries the caller adds before a lookup
            // is first built appear in it.
            _alreadyMergedPropertyDefinitions = alreadyMergedPropertyDefinitions;
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            var mergeablePropertyDefinitions = propertyDefinitions.ToList();

            var firstPropertyDefinition = mergeablePropertyDefinitions.First().PropertyDefinition;
            // The general IDataTypeDefinition case is last, so it only takes definitions matching
            // neither the enum nor the union case.
            switch (firstPropertyDefinition)
            {
                case IEnumDataTypeDefinition _:
                    this._dataTypeDefinitionForEnumsLookup ??= this._alreadyMergedPropertyDefinitions.ToLookup(x => ((IDataTypeDefinition) x).Id);
                    return new EnumDefinition.MergedEnumDataTypeDefinition(mergeablePropertyDefinitions,
                        this._dataTypeDefinitionForEnumsLookup, this._mergedObjectProvider);

                case IUnionDataTypeDefinition _:
                    this._dataTypeDefinitionForUnionsLookup ??= this._alreadyMergedPropertyDefinitions.ToLookup(x => ((IDataTypeDefinition) x).Id);
                    return new UnionDefinition.MergedUnionDataTypeDefinition(mergeablePropertyDefinitions,
                        this._dataTypeDefinitionForUnionsLookup, this._mergedObjectProvider);

                case IDataTypeDefinition _:
                    return new MergedDataTypeDefinition(mergeablePropertyDefinitions, this._mergedObjectProvider);
            }

            // Reached when the first definition matches no case, including null, whose type name
            // in the message is then empty.
            throw new ProductDefinitionMergeException(
                $"Type '{firstPropertyDefinition?.GetType()}' is unknown and cannot be merged.");
        }
    }
}
