/*
 * A method page fed by an IProductPropertyMethodDefinitions source; every assignment reruns the
 * base Update, and GetMethodDefinitions reads the definitions back from that source.
 */
using System;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using JetBrains.Annotations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class MethodDefinitionsViewModel : BaseMethodDefinitionsViewModel
    {
        private IProductPropertyMethodDefinitions _productPropertyMethodDefinitions;

        public MethodDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyMethodDefinitions ProductPropertyMethodDefinitions
        {
            get { return _productPropertyMethodDefinitions; }
            set
            {
                // With no equality check, every assignment rebuilds the list; setting null clears
                // it and reconfigures the id filter with null.
                _productPropertyMethodDefinitions = value;
                Update();
            }
        }

        protected override IEnumerable<IMethodDefinition> GetMethodDefinitions()
        {
            // Returns null when no source is set.
            return ProductPropertyMethodDefinitions?.GetMethodDefinitions();
        }
    }
}
