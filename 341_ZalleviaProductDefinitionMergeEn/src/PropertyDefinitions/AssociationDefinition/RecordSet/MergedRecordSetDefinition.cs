/*
 * Builds one record set definition from several matching record set definitions that come from
 * different product definitions. The constructor takes the enum type, the enum entry, the method
 * and both parameter lists from the leading definition. It replaces each referenced object with
 * its merged counterpart from the MergedObjectProvider, so that provider must already hold merged
 * enum types and methods. Parameter lists from every contributing definition are tagged with their
 * product definition id and grouped before they are merged. HasConflict flags inputs whose
 * parameter counts or method definitions disagree.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    internal class MergedRecordSetDefinition : MergedAssociationSetDefinition, IRecordSetDefinition
    {
        public MergedRecordSetDefinition(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions, MergedObjectProvider mergedObjectProvider)
            : base(mergeablePropertyDefinitions)
        {
            var leadingDefinition = (IRecordSetDefinition) LeadingDefinition;

            // The as cast turns a result of the wrong type into null, so a missing merged object
            // and a non-enum one both end in the exception below.
            var mergedEnumDataTypeDefinition = mergedObjectProvider.GetMergedObject(leadingDefinition.EnumDataTypeDefinition) as IEnumDataTypeDefinition;

            EnumDataTypeDefinition = mergedEnumDataTypeDefinition ??
                                     throw new ProductDefinitionMergeException($"{nameof(mergedEnumDataTypeDefinition)} is null");
            // The entry is resolved by index in the merged enum so that it belongs to that merged
            // type; a leading entry with Index 2 becomes entry 2 of the merged enum.
            EnumEntry = EnumDataTypeDefinition.GetEnumEntry(leadingDefinition.EnumEntry.Index);
            
            // Without a leading method the property stays null, but a method that exists and has
            // no merged counterpart throws.
            if (leadingDefinition.MethodDefinition != null)
            {
                var mergedMethodDefinition = mergedObjectProvider.GetMergedObject(leadingDefinition.MethodDefinition);

                MethodDefinition = mergedMethodDefinition ?? throw new ProductDefinitionMergeException($"{nameof(mergedMethodDefinition)} is null");
            }
            
            // Pairs each parameter definition with the id of the product definition it came from
            // and groups the pairs by the definition object. One key then lists every product
            // definition that holds an equal parameter, and contributions with a null list add
            // nothing.
            var unMergedAssociationParameterDefinitions = PropertyDefinitions.SelectMany(x =>
                {
                    var associationParameterDefinitions = ((IRecordSetDefinition) x.PropertyDefinition)
                        .AssociationParameterDefinitions;

                    return associationParameterDefinitions?
                               .Select(y => (x.ProductDefinitionId, y))
                           ?? Array.Empty<(Guid, IAssociationParameterDefinition)>();
                })
                .ToLookup(x => x.Item2);

            // A null leading list is replaced by an empty one, and ToList fixes the result so
            // later reads do not run the merge again.
            AssociationParameterDefinitions = MergeAssociationParameterDefinitions(
                    leadingDefinition.AssociationParameterDefinitions ?? Array.Empty<IAssociationParameterDefinition>(),
                    unMergedAssociationParameterDefinitions,
                    mergedObjectProvider)
                .ToList();
            
            // Same grouping as for association parameters, applied here to address selectors.
            var unMergedParameterAddressSelectorDefinitions = PropertyDefinitions.SelectMany(x =>
                {
                    var parameterAddressSelectorDefinitions = ((IRecordSetDefinition) x.PropertyDefinition)
                        .ParameterAddressSelectorDefinitions;
                    
                    return parameterAddressSelectorDefinitions?
                               .Select(y => (x.ProductDefinitionId, y))
                           ?? Array.Empty<(Guid, IParameterAddressSelectorDefinition)>();
                })
                .ToLookup(x => x.Item2);
            
            // Unlike the association parameters, address selectors are merged without the object
            // provider.
            ParameterAddressSelectorDefinitions = MergeParameterAddressSelectorDefinitions(
                    leadingDefinition.ParameterAddressSelectorDefinitions ?? Array.Empty<IParameterAddressSelectorDefinition>(),
                    unMergedParameterAddressSelectorDefinitions)
                .ToList();
        }
        
        public IEnumDataTypeDefinition EnumDataTypeDefinition { get; }
        public EnumEntry EnumEntry { get; }
        public IMethodDefinition MethodDefinition { get; }
        public IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }
        public IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }
        
        /// <summary>
        /// Each check groups the contributions by one value and reports a conflict when more than
        /// one distinct value appears. For example, parameter counts 3 and 3 form one group, while
        /// 3 and 4 form two groups and return true. A null list counts as zero.
        /// </summary>
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            var recordSetDefinitions = mergeablePropertyDefinitions
                .Select(x => x.PropertyDefinition as IRecordSetDefinition)
                .ToList();

            if (recordSetDefinitions
                .ToLookup(x => x.AssociationParameterDefinitions?.Count() ?? 0)
                .Count > 1)
            {
                return true;
            }
            
            if (recordSetDefinitions
                    .ToLookup(x => x.ParameterAddressSelectorDefinitions?.Count() ?? 0)
                    .Count > 1)
            {
                return true;
            }
            
            // Null is a valid lookup key, so one contribution with a method and one without also
            // count as a conflict.
            if (recordSetDefinitions
                    .ToLookup(x => x.MethodDefinition)
                    .Count > 1)
            {
                return true;
            }

            return false;
        }
    }
}
