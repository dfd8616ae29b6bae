/*
 * Merges the diagnosis definitions of product properties by filling in the hooks of the generic
 * property merger. It pulls the diagnosis definitions out of a property, creates the factory that
 * builds merged definitions, and wraps the merged results into a new diagnosis-definitions
 * property. No ordering override is given, so grouped definitions are not reordered here.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Merge.Interfaces.MergedDefinitions;
using Zallevia.ProductDefinition.Merge.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Merger
{
    class DiagnosisMerger : ProductPropertyMerger<IProductPropertyDiagnosisDefinitions>
    {
        protected override PropertyDefinitions.IMergedPropertyDefinitionFactory
            GetMergedPropertyDefinitionFactory
            (
                IReadOnlyList<IProductProperty> mergedPropertyDefinitions,
                List<IMergedPropertyDefinition> alreadyMergedPropertyDefinitions
                                                                                )
        {
            // The list of already merged definitions is accepted but not passed on, so the factory
            // sees only the merged properties.
            return new MergedDiagnosisDefinitionFactory(mergedPropertyDefinitions);
        }

        protected override IProductProperty CreateMergedProductPropertyDefinition
            (IEnumerable<IMergedPropertyDefinition> mergedDefinitions)
        {
            // Every merged definition must implement IDiagnosisDefinition, or Cast throws
            // InvalidCastException when ToList enumerates it.
            return new ProductPropertyDiagnosisDefinitions(mergedDefinitions.Cast<IDiagnosisDefinition>().ToList());
        }

        protected override IReadOnlyList<IPropertyDefinition> GetPropertyDefinitions
            (IProductProperty productPropertyDefinition)
        {
            if (productPropertyDefinition is IProductPropertyDiagnosisDefinitions productPropertyDiagnosisDefinitions)
            {
                return productPropertyDiagnosisDefinitions.GetDiagnosisDefinitions();
            }

            // Properties that hold no diagnosis definitions give a new empty list, not null, so
            // they contribute nothing.
            return new List<IPropertyDefinition>();
        }
    }
}
