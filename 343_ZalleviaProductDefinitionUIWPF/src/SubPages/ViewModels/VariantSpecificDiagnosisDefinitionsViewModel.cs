/*
 * Supplies the inherited diagnosis definition list with the diagnosis definitions for one chosen
 * variant. The variant is remembered in _selectedVariantDefinition and copied into the source's
 * SelectedVariantDefinition each time the source or the variant is set, after which the inherited
 * Update runs. GetDiagnosisDefinitions reads from the same source, so its result depends on the
 * variant stored there.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class VariantSpecificDiagnosisDefinitionsViewModel : BaseDiagnosisDefinitionsViewModel
    {
        private IProductPropertyVariantSpecificDiagnosisDefinitions _productPropertyVariantSpecificDiagnosisDefinitions;
        /// <summary>
        /// Remembers the chosen variant so that a source assigned afterwards receives it.
        /// </summary>
        private IVariantDefinition _selectedVariantDefinition;

        public VariantSpecificDiagnosisDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyVariantSpecificDiagnosisDefinitions ProductPropertyVariantSpecificDiagnosisDefinitions
        {
            get => _productPropertyVariantSpecificDiagnosisDefinitions;
            set
            {
                _productPropertyVariantSpecificDiagnosisDefinitions = value;
                // The source is given the remembered variant before Update, so swapping sources
                // keeps the earlier choice.
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(_selectedVariantDefinition);
                Update();
            }
        }

        public IVariantDefinition VariantDefinition
        {
            // The getter asks the source, so it returns null when no source is set, even if a
            // variant was assigned.
            get => ProductPropertyVariantSpecificDiagnosisDefinitions?.SelectedVariantDefinition;
            set
            {
                _selectedVariantDefinition = value;
                SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(value);
                // Update runs on every assignment, including a repeat of the same variant.
                Update();
            }
        }

        private void SetSelectedVariantDefinitionToProductPropertyVariantSpecificDiagnosisDefinitions(IVariantDefinition value)
        {
            // When no source is present the call does nothing, and the cached variant waits for
            // the source setter.
            if (ProductPropertyVariantSpecificDiagnosisDefinitions != null)
            {
                ProductPropertyVariantSpecificDiagnosisDefinitions.SelectedVariantDefinition = value;
            }
        }

        protected override IEnumerable<IDiagnosisDefinition> GetDiagnosisDefinitions()
        {
            // Returns null when no source is assigned.
            return ProductPropertyVariantSpecificDiagnosisDefinitions?.GetDiagnosisDefinitions();
        }
    }
}
