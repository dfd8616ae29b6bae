/*
 * Builds one merged compatibility flag from the equal flags of several product definitions. Key
 * and value are copied from the leading definition chosen by the base class, while the data type
 * is swapped for its already merged counterpart. A conflict is reported when the sources use
 * different data types.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag
{
    internal class MergedCompatibilityFlag : MergedPropertyDefinition, ICompatibilityFlag
    {
        public MergedCompatibilityFlag(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, MergedObjectProvider mergedObjectProvider) : base(mergeablePropertyDefinitions)
        {
            // The cast throws if the leading definition is not a compatibility flag; Key and
            // ObjectValue come from the leading definition only.
            var compatibilityFlag = (ICompatibilityFlag)LeadingDefinition;
            Key = compatibilityFlag.Key;
            // The flag must point at the merged data type rather than one product's own type; a
            // null result from the provider aborts the merge with a
            // ProductDefinitionMergeException.
            var mergedDataTypeDefinition = mergedObjectProvider.GetMergedObject(compatibilityFlag.DataTypeDefinition);
            DataTypeDefinition = mergedDataTypeDefinition ?? throw new ProductDefinitionMergeException("mergedDataTypeDefinition is null");
            ObjectValue = compatibilityFlag.ObjectValue;

        }

        public object ObjectValue { get;  }

        public string Key { get; }

        public IDataTypeDefinition DataTypeDefinition { get; }
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // Sources are grouped by their original data type using its own equality: types A and
            // A give one group (no conflict), A and B give two (conflict); an empty input gives
            // zero groups and no conflict.
            if (mergeablePropertyDefinitions.Select(x => (ICompatibilityFlag) x.PropertyDefinition).ToLookup(x => x.DataTypeDefinition).Count > 1)
            {
                return true;
            }

            return false;
        }
    }
}
