/*
 * Extends the shared variants page with IODD image wrappers and a connection definitions panel.
 * Each variant is wrapped as an IoddVariantDefinitionWrapper. Whenever the selected variant
 * changes, that variant's connection definitions are looked up and a fresh
 * ConnectionDefinitionsControlViewModel is built for them, or the panel model is cleared.
 */
using System;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ConnectionDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Controls.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.Wrappers;
using Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels;
using Zallevia.ProductDefinition.UI.WPF.Wrappers;

namespace Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages.ViewModels
{
    public class IoddVariantsViewModel : VariantsViewModel
    {
        private readonly Guid? _highestPriorityId;
        private ConnectionDefinitionsControlViewModel _connectionDefinitionsControlViewModel;

        public IoddVariantsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
            _highestPriorityId = highestPriorityId;
        }

        protected override VariantDefinitionWrapper CreateVariantDefinitionWrapper(Guid? highestPriorityId,
            IVariantDefinition variantDefinition)
        {
            return new IoddVariantDefinitionWrapper(highestPriorityId, variantDefinition);
        }

        public ConnectionDefinitionsControlViewModel ConnectionDefinitionsControlViewModel
        {
            get { return _connectionDefinitionsControlViewModel; }
            // Only changed by the selection handling below.
            private set
            {
                if (Equals(value, _connectionDefinitionsControlViewModel))
                    return;
                _connectionDefinitionsControlViewModel = value;
                OnPropertyChanged();
            }
        }

        protected override void OnSelectedVariantChanged(VariantDefinitionWrapper variantDefinitionWrapper)
        {
            // The base handling runs first, before the connection panel is replaced.
            base.OnSelectedVariantChanged(variantDefinitionWrapper);
            // Only the first ConnectionDefinitionsAttribute among the variant's additional
            // attributes is used; any null step in the chain yields null.
            var connectionDefinitions = variantDefinitionWrapper?.VariantDefinition?
                .AdditionalPropertyDefinitionAttributes?.OfType<ConnectionDefinitionsAttribute>().FirstOrDefault()?.ConnectionDefinitions;

            // A deselected variant, or one without connection definitions, sets the panel model to
            // null.
            ConnectionDefinitionsControlViewModel = connectionDefinitions != null ? 
                new ConnectionDefinitionsControlViewModel(connectionDefinitions, _highestPriorityId) : 
                null;
        }
    }
}
