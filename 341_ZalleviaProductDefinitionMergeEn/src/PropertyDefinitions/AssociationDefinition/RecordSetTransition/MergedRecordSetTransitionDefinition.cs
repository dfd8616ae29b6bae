/*
 * Builds one merged record set transition from several product definitions' versions of the same
 * transition. The constructor takes single values from the leading definition and swaps its enum
 * type for the merged one from the merged object provider. It merges the association parameter and
 * parameter address selector lists through lookups that record which product definition each item
 * came from. HasConflict reports a conflict when the versions disagree on either list's length or
 * on the show-time flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    /// <summary>
    ///     Definition of a (merged) record set transition.
    /// </summary>
    internal class MergedRecordSetTransitionDefinition : MergedAssociationSetDefinition, IRecordSetTransitionDefinition
    {
        /// <summary>
        ///     Ctor.
        /// </summary>
        /// <param name="mergeablePropertyDefinitions">Merge-able property definitions.</param>
        /// <param name="mergedObjectProvider">Merged object provider.</param>
        public MergedRecordSetTransitionDefinition(
            IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions,
            MergedObjectProvider mergedObjectProvider)
            : base(mergeablePropertyDefinitions)
        {
            // The leading definition supplies every single-valued setting, and the other versions
            // feed only the two lists below.
            var d = (IRecordSetTransitionDefinition) LeadingDefinition;

            // The merged object must already exist in the provider and implement
            // IEnumDataTypeDefinition, or the merge stops with an exception.
            var mergedEnumDataTypeDefinition =
                mergedObjectProvider.GetMergedObject(d.EnumDataTypeDefinition) as IEnumDataTypeDefinition
                ?? throw new ProductDefinitionMergeException("mergedEnumDataTypeDefinition is null");
            EnumDataTypeDefinition = mergedEnumDataTypeDefinition;
            // The entry is found again by its index in the merged enum type, so it belongs to that
            // type: index 3 in the leading definition picks entry 3 of the merged type.
            EnumEntry = EnumDataTypeDefinition.GetEnumEntry(d.EnumEntry.Index);

            ShowTimeParameter = d.ShowTimeParameter;

            // Pairs each parameter definition of each version with its product definition id and
            // groups the pairs by the parameter definition itself, so equal definitions from
            // several products share one key. A null list counts as empty.
            var allAssociationParameterDefinitions =
                PropertyDefinitions
                    .SelectMany(x =>
                        ((IRecordSetTransitionDefinition) x.PropertyDefinition).AssociationParameterDefinitions
                        ?.Select(y => (x.ProductDefinitionId, y)) ?? Array.Empty<(Guid, IAssociationParameterDefinition)>())
                    .ToLookup(x => x.Item2);

            // ToList runs the merge once, so the property returns the same merged objects on every
            // read.
            AssociationParameterDefinitions =
                MergeAssociationParameterDefinitions(
                    d.AssociationParameterDefinitions ?? Array.Empty<IAssociationParameterDefinition>(),
                    allAssociationParameterDefinitions,
                    mergedObjectProvider).ToList();

            var allParameterAddressSelectorDefinitions =
                PropertyDefinitions
                    .SelectMany(x =>
                        ((IRecordSetTransitionDefinition) x.PropertyDefinition).ParameterAddressSelectorDefinitions
                        ?.Select(y => (x.ProductDefinitionId, y)) ??
                        Array.Empty<(Guid, IParameterAddressSelectorDefinition)>()).ToLookup(x => x.Item2);

            ParameterAddressSelectorDefinitions =
                MergeParameterAddressSelectorDefinitions(
                    d.ParameterAddressSelectorDefinitions ?? Array.Empty<IParameterAddressSelectorDefinition>(),
                    allParameterAddressSelectorDefinitions).ToList();
        }

        /// <inheritdoc cref="IRecordSetTransitionDefinition.EnumDataTypeDefinition"/>
        public IEnumDataTypeDefinition EnumDataTypeDefinition { get; }

        /// <inheritdoc cref="IRecordSetTransitionDefinition.EnumEntry"/>
        public EnumEntry EnumEntry { get; }

        /// <inheritdoc cref="IRecordSetTransitionDefinition.ShowTimeParameter"/>
        public bool ShowTimeParameter { get; }

        /// <inheritdoc cref="IRecordSetTransitionDefinition.AssociationParameterDefinitions"/>
        public IEnumerable<IAssociationParameterDefinition> AssociationParameterDefinitions { get; }

        /// <inheritdoc cref="IRecordSetTransitionDefinition.ParameterAddressSelectorDefinitions"/>
        public IEnumerable<IParameterAddressSelectorDefinition> ParameterAddressSelectorDefinitions { get; }

        /// <inheritdoc cref="MergedPropertyDefinition.HasConflict" />
        protected override bool HasConflict(IEnumerable<MergeablePropertyDefinition> mergeablePropertyDefinitions)
        {
            // The checks compare only list lengths and the flag, not what the lists contain.
            var allRecordSetTransitionDefinitions =
                mergeablePropertyDefinitions.Select(x => x.PropertyDefinition as IRecordSetTransitionDefinition)
                    .ToList();

            // A lookup with more than one key means the versions differ: counts 2, 2 and 3 give
            // the keys 2 and 3, so this returns true, while 2, 2 and 2 give one key. A null list
            // counts as 0.
            if (allRecordSetTransitionDefinitions.ToLookup(
                x => x.AssociationParameterDefinitions?.Count() ?? 0).Count > 1)
                return true;

            if (allRecordSetTransitionDefinitions.ToLookup(
                x => x.ParameterAddressSelectorDefinitions?.Count() ?? 0).Count > 1)
                return true;

            // A mix of true and false across versions gives two keys and so a conflict.
            if (allRecordSetTransitionDefinitions.ToLookup(
                x => x.ShowTimeParameter).Count > 1)
                return true;

            return false;
        }
    }
}
