/*
 * Extends the shared sub-view-model factory with the IODD-specific pages. The base factory calls
 * GetSpecificViewModel with each product property and CreateVariantsViewModel with variant
 * definitions. The property's runtime type picks an identification, process data or error type
 * view model. Each one is built with the highest priority id and then given its definitions
 * through an initializer.
 */
using System;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using Zallevia.ProductDefinition.UI.WPF.SubPages;
using Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages
{
    public class IoddSubViewModelsFactory : SubViewModelsFactory
    {
        protected override ISubViewModel GetSpecificViewModel(Guid? highestPriorityId,
            IProductProperty propertyDefinition, IVariantDefinition variantDefinition)
        {
            ISubViewModel result = null;
            // Cases are tested top to bottom, so an object implementing several of these
            // interfaces gets the view model of the first matching case.
            switch (propertyDefinition)
            {
                case IProductPropertyIdentificationDefinitions productPropertyIdentificationDefinitions:
                    result = new ViewModels.IdentificationViewModel(highestPriorityId)
                        {ProductPropertyIdentificationDefinitions = productPropertyIdentificationDefinitions};
                    break;
                case IProductPropertyProcessDataDefinitions productPropertyProcessDataDefinitions:
                    result = new ProcessDataViewModel(highestPriorityId)
                        {ProductPropertyProcessDataDefinitions = productPropertyProcessDataDefinitions};
                    break;
                case IProductPropertyErrorTypeDefinitions productPropertyErrorTypeDefinitions:
                    result = new ViewModels.ErrorTypeDefinitionsViewModel(highestPriorityId)
                        {ProductPropertyErrorTypeDefinitions = productPropertyErrorTypeDefinitions};
                    break;
            }

            // Null when the property matches none of the three interfaces.
            return result;
        }

        protected override VariantsViewModel CreateVariantsViewModel(Guid? highestPriorityId,
            IProductPropertyVariantDefinitions definitions)
        {
            // Returns the IODD variant view model so that variants are wrapped with image-aware
            // wrappers.
            return new ViewModels.IoddVariantsViewModel(highestPriorityId) {ProductPropertyVariantDefinitions = definitions};
        }
    }
}
