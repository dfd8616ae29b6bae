/*
 * Builds a merged union data type whose content types and default content type are taken from
 * already merged data type definitions, found by id in a lookup. The base class receives the
 * source definitions, and the constructor reads only the first one as a union.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.PropertyDefinitions.DataTypeDefinition.UnionDefinition
{
    internal class MergedUnionDataTypeDefinition : MergedDataTypeDefinition, IUnionDataTypeDefinition
    {
        public MergedUnionDataTypeDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, ILookup<uint, IMergedPropertyDefinition> dataTypeDefinitionForUnionsLookup, MergedObjectProvider mergedObjectProvider) : base(mergeablePropertyDefinitions, mergedObjectProvider)
        {
            // Only the first source definition is used; a non-union source becomes null through
            // `as`, and an empty sequence makes First throw.
            var unionDataTypeDefinition = PropertyDefinitions.ToList().Select(x => x.PropertyDefinition as IUnionDataTypeDefinition)
                .ToList().First();

            // An id absent from the lookup yields an empty group, so First throws; each found
            // entry must also implement IDataTypeDefinition for the cast to succeed.
            ContentTypes = unionDataTypeDefinition.ContentTypes.Select(x => (IDataTypeDefinition) dataTypeDefinitionForUnionsLookup[x.Id].First()).ToList();
            DefaultContentType = (IDataTypeDefinition)dataTypeDefinitionForUnionsLookup[unionDataTypeDefinition.DefaultContentType.Id].First();
        }

        public IEnumerable<IDataTypeDefinition> ContentTypes { get; }
        public IDataTypeDefinition DefaultContentType { get; }
    }
}
