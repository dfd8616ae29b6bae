/*
 * Connects the inherited dynamic parameter creator list to the creator definitions of one selected
 * variant. The selected variant is stored in _selectedVariantDefinition and written into the
 * source's SelectedVariantDefinition whenever the source or the variant is assigned. Each
 * assignment then ends with the inherited Update. GetDynamicParameterCreatorDefinitions reads from
 * that source, so the definitions match the variant the source currently holds.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantSpecificDynamicParameterCreatorDefinitionsViewModel : BaseDynamicParameterCreatorDefinitionsViewModel
    {
        private IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions _productPropertyVariantSpecificDynamicParameterCreatorDefinitions;
        /// <summary>
        /// Holds the selected variant across source changes, so a source set later is given the
        /// same variant.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        public VariantSpecificDynamicParameterCreatorDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions
        {
            get => _productPropertyVariantSpecificDynamicParameterCreatorDefinitions;
            set
            {
                _productPropertyVariantSpecificDynamicParameterCreatorDefinitions = value;
                // Applying the stored variant before Update means a newly assigned source starts
                // on the variant already chosen rather than on whatever it held before.
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDynamicParameterCreatorDefinitions(_selectedVariantDefinition);
                Update();
            }
        }

        public IVariantDefinition VariantDefinition
        {
            // This reflects the source's own selection rather than the stored field, so it is null
            // until a source is set.
            get => ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions?.SelectedVariantDefinition;
            set
            {
                _selectedVariantDefinition = value;
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDynamicParameterCreatorDefinitions(value);
                // The setter has no equality guard, so the same variant assigned twice still
                // triggers Update.
                Update();
            }
        }

        private void SetSelectedVariantDefinitionToProductPropertyVariantSpecificDynamicParameterCreatorDefinitions(IVariantDefinition value)
        {
            // With no source the variant stays only in the field until
            // ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions is assigned.
            if (ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions != null)
            {
                ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions.SelectedVariantDefinition = value;
            }
        }

        protected override IEnumerable<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions()
        {
            // Returns null when no source has been set.
            return ProductPropertyVariantSpecificDynamicParameterCreatorDefinitions?.GetDynamicParameterCreatorDefinitions();
        }
    }
}
