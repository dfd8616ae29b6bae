/*
 * A parameter page fed by an IProductPropertyParameterDefinitions source; each assignment reruns
 * the base Update, which reads the definitions through GetParameterDefinitions.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class ParameterDefinitionsViewModel : BaseParameterDefinitionsViewModel
    {
        private IProductPropertyParameterDefinitions _productPropertyParameterDefinitions;

        public ParameterDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyParameterDefinitions ProductPropertyParameterDefinitions
        {
            get { return _productPropertyParameterDefinitions; }
            set
            {
                // Every set, even of the same source, builds a new view and reconfigures the
                // filters.
                _productPropertyParameterDefinitions = value;
                Update();
            }
        }

        protected override IEnumerable<IParameterDefinition> GetParameterDefinitions()
        {
            // Returns null with no source; the base then keeps its old view but still passes null
            // to the filters.
            return ProductPropertyParameterDefinitions?.GetParameterDefinitions();
        }
    }
}
