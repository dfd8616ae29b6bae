/*
 * Chooses which merged association definition to build from the runtime type of the first input
 * definition. The remaining inputs are passed along unchecked and assumed to be of the same kind.
 * Every definition this factory creates, except trace common signals, shares one
 * MergedObjectProvider built from the product properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.Exceptions;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.CompatibilityFlag;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition;
using Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.TraceCommonSignals;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions;
using JetBrains.Annotations;

namespace Zallevia.ProductDefinition.Merge.EngpXmlHandling.PropertyDefinitions.AssociationDefinition
{
    internal class MergedAssociationDefinitionFactory : IMergedPropertyDefinitionFactory
    {
        [NotNull]
        private readonly MergedObjectProvider _mergedObjectProvider;

        /// <summary>
        /// Builds a single provider that is reused by every Create call.
        /// </summary>
        public MergedAssociationDefinitionFactory(IReadOnlyList<IProductProperty> productPropertyDefinitions)
        {
            _mergedObjectProvider = new MergedObjectProvider(productPropertyDefinitions);
        }

        public IMergedPropertyDefinition Create(IEnumerable<MergeablePropertyDefinition> propertyDefinitions)
        {
            // Materialized so that First and the chosen constructor enumerate the same items
            // without running a lazy source twice.
            propertyDefinitions = propertyDefinitions.ToList();
            // First throws on an empty input.
            var propertyDefinition = propertyDefinitions.First().PropertyDefinition;

            // Cases are tested in order. A definition that implements several of these interfaces
            // gets the first match, for example record sets before record set groups.
            switch (propertyDefinition)
            {
                case ICompatibilityFlagsDefinition _:
                    return new MergedCompatibilityFlagsDefinition(propertyDefinitions, _mergedObjectProvider);
                case IRecordSetsDefinition _:
                    return new MergedRecordSetsDefinition(propertyDefinitions, _mergedObjectProvider);
                case IRecordSetGroupsDefinition _:
                    return new MergedRecordSetGroupsDefinition(propertyDefinitions, _mergedObjectProvider);
                case IRecordSetTransitionsDefinition _:
                    return new MergedRecordSetTransitionsDefinition(propertyDefinitions, _mergedObjectProvider);
                case ITraceCommonSignalsDefinition _:
                    // Trace common signals merge without the object provider.
                    return new MergedTraceCommonSignalsDefinition(propertyDefinitions);
                default:
                    // A null PropertyDefinition matches no case. The ?. operator then leaves the
                    // type name empty in the message.
                    throw new ProductDefinitionMergeException($"Type '{propertyDefinition?.GetType()}' is unknown and cannot be merged.");
            }
        }
    }
}
