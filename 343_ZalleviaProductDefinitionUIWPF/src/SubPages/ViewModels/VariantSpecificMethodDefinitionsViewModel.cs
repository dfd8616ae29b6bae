/*
 * Drives the inherited method definition list from the method definitions of one chosen variant.
 * The chosen variant is cached and written into the source's SelectedVariantDefinition when either
 * the source or the variant is set, and each setter then calls the inherited Update.
 * GetMethodDefinitions reads from that source, so the result follows the variant stored in it.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantSpecificMethodDefinitionsViewModel : BaseMethodDefinitionsViewModel
    {
        private IProductPropertyVariantSpecificMethodDefinitions _productPropertyVariantSpecificMethodDefinitions;
        /// <summary>
        /// Caches the chosen variant so that a source assigned later gets it too.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        public VariantSpecificMethodDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyVariantSpecificMethodDefinitions ProductPropertyVariantSpecificMethodDefinitions
        {
            get => _productPropertyVariantSpecificMethodDefinitions;
            set
            {
                _productPropertyVariantSpecificMethodDefinitions = value;
                // The cached variant is written into the new source ahead of Update, so replacing
                // the source keeps the earlier choice.
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificMethodDefinitions(_selectedVariantDefinition);
                Update();
            }
        }

        public IVariantDefinition VariantDefinition
        {
            // The getter goes through the source, so it is null while no source is set, even after
            // a variant was assigned.
            get => ProductPropertyVariantSpecificMethodDefinitions?.SelectedVariantDefinition;
            set
            {
                _selectedVariantDefinition = value;
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificMethodDefinitions(value);
                // Update runs on every assignment, even when the variant is unchanged.
                Update();
            }
        }

        private void SetSelectedVariantDefinitionToProductPropertyVariantSpecificMethodDefinitions(IVariantDefinition value)
        {
            // When no source is set, only the cache holds the variant until a source is assigned.
            if (ProductPropertyVariantSpecificMethodDefinitions != null)
            {
                ProductPropertyVariantSpecificMethodDefinitions.SelectedVariantDefinition = value;
            }
        }

        protected override IEnumerable<IMethodDefinition> GetMethodDefinitions()
        {
            // Returns null without a source.
            return ProductPropertyVariantSpecificMethodDefinitions?.GetMethodDefinitions();
        }
    }
}
