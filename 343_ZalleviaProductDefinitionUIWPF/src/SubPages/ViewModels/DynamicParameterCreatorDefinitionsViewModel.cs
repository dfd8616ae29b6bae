/*
 * A dynamic parameter creator page fed by an IProductPropertyDynamicParameterCreatorDefinitions
 * source. Every assignment runs the base Update, even one of the same source, so the view is
 * rebuilt each time. GetDynamicParameterCreatorDefinitions returns the source's definitions, or
 * null when there is no source.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.UI.WPF.Interfaces;
using JetBrains.Annotations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class DynamicParameterCreatorDefinitionsViewModel : BaseDynamicParameterCreatorDefinitionsViewModel
    {
        private IProductPropertyDynamicParameterCreatorDefinitions _productPropertyDynamicParameterCreatorDefinitions;

        public DynamicParameterCreatorDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyDynamicParameterCreatorDefinitions ProductPropertyDynamicParameterCreatorDefinitions
        {
            get { return _productPropertyDynamicParameterCreatorDefinitions; }
            set
            {
                // There is no equality check here, so re-assigning the current source still
                // creates a new view.
                _productPropertyDynamicParameterCreatorDefinitions = value;
                Update();
            }
        }

        protected override IEnumerable<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions()
        {
            // Returns null with no source, and the base then keeps its previous view.
            return ProductPropertyDynamicParameterCreatorDefinitions?.GetDynamicParameterCreatorDefinitions();
        }
    }
}
