/*
 * Fills the inherited parameter definition list with the parameter definitions of one chosen
 * variant. The variant is kept in _selectedVariantDefinition and copied into the source's
 * SelectedVariantDefinition whenever the source or the variant is assigned, and each setter
 * finishes with the inherited Update. GetParameterDefinitions reads from that source, so the
 * definitions depend on the variant stored there.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantSpecificParameterDefinitionsViewModel : BaseParameterDefinitionsViewModel
    {
        private IProductPropertyVariantSpecificParameterDefinitions _productPropertyVariantSpecificParameterDefinitions;
        /// <summary>
        /// Remembers the chosen variant so that a source assigned afterwards receives it.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        public VariantSpecificParameterDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyVariantSpecificParameterDefinitions ProductPropertyVariantSpecificParameterDefinitions
        {
            get => _productPropertyVariantSpecificParameterDefinitions;
            set
            {
                _productPropertyVariantSpecificParameterDefinitions = value;
                // The remembered variant is pushed into the new source before Update, so a swapped
                // source begins on the variant chosen earlier.
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificParameterDefinitions(_selectedVariantDefinition);
                Update();
            }
        }

        public IVariantDefinition VariantDefinition
        {
            // The value comes from the source rather than from the field, so it is null until a
            // source is assigned.
            get => ProductPropertyVariantSpecificParameterDefinitions?.SelectedVariantDefinition;
            set
            {
                _selectedVariantDefinition = value;
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificParameterDefinitions(value);
                // There is no equality check here, so repeating the same variant still calls
                // Update.
                Update();
            }
        }

        private void SetSelectedVariantDefinitionToProductPropertyVariantSpecificParameterDefinitions(IVariantDefinition value)
        {
            // Without a source the variant is kept only in the field, and the source setter
            // applies it later.
            if (ProductPropertyVariantSpecificParameterDefinitions != null)
            {
                ProductPropertyVariantSpecificParameterDefinitions.SelectedVariantDefinition = value;
            }
        }

        protected override IEnumerable<IParameterDefinition> GetParameterDefinitions()
        {
            // Returns null when no source is set.
            return ProductPropertyVariantSpecificParameterDefinitions?.GetParameterDefinitions();
        }
    }
}
