/*
 * Feeds the inherited channel definition list with the channel definitions of one chosen variant.
 * The chosen variant is cached and written into the source's SelectedVariantDefinition whenever
 * either the source or the variant changes, and each change ends with the inherited Update.
 * GetChannelDefinitions reads from that same source, so the definitions follow whichever variant
 * the source currently holds.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using System;
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantSpecificChannelDefinitionsViewModel : BaseChannelDefinitionsViewModel
    {
        private IProductPropertyVariantSpecificChannelDefinitions _productPropertyVariantSpecificChannelDefinitions;
        /// <summary>
        /// Keeps the last chosen variant so it can be applied again to a source assigned later.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        public VariantSpecificChannelDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyVariantSpecificChannelDefinitions ProductPropertyVariantSpecificChannelDefinitions
        {
            get => _productPropertyVariantSpecificChannelDefinitions;
            set
            {
                _productPropertyVariantSpecificChannelDefinitions = value;
                // The cached variant is pushed into the new source before Update runs, so a
                // replaced source already carries the variant chosen earlier.
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(_selectedVariantDefinition);
                Update();
            }
        }

        public IVariantDefinition VariantDefinition
        {
            // The value is read back from the source, not from the cache, so while no source is
            // set this returns null even after a variant was assigned.
            get => ProductPropertyVariantSpecificChannelDefinitions?.SelectedVariantDefinition;
            set
            {
                _selectedVariantDefinition = value;
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(value);
                // There is no equality check, so assigning the same variant again still runs
                // Update.
                Update();
            }
        }

        private void SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(IVariantDefinition value)
        {
            // Without a source the variant is only cached, and it is applied once a source is
            // assigned.
            if (ProductPropertyVariantSpecificChannelDefinitions != null)
            {
                ProductPropertyVariantSpecificChannelDefinitions.SelectedVariantDefinition = value;
            }
        }

        protected override IEnumerable<IChannelDefinition> GetChannelDefinitions()
        {
            // Returns null when no source is set.
            return ProductPropertyVariantSpecificChannelDefinitions?.GetChannelDefinitions();
        }
    }
}
