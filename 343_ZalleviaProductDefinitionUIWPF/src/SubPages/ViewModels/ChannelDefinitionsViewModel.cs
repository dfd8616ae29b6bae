/*
 * A channel page whose definitions come from an IProductPropertyChannelDefinitions source; setting
 * a different source triggers the base Update, which reads them back through
 * GetChannelDefinitions.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using JetBrains.Annotations;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.UI.WPF.SubPages.ViewModels
{
    public class ChannelDefinitionsViewModel : BaseChannelDefinitionsViewModel
    {
        private IProductPropertyChannelDefinitions _productPropertyChannelDefinitions;

        public ChannelDefinitionsViewModel(Guid? highestPriorityId) : base(highestPriorityId)
        {
        }

        public IProductPropertyChannelDefinitions ProductPropertyChannelDefinitions
        {
            get { return _productPropertyChannelDefinitions; }
            set
            {
                // Assigning the same source again is ignored, so the list is not rebuilt and its
                // items are not disposed needlessly.
                if (Equals(value, _productPropertyChannelDefinitions)) return;
                _productPropertyChannelDefinitions = value;
                Update();
            }
        }

        protected override IEnumerable<IChannelDefinition> GetChannelDefinitions()
        {
            // With no source this returns null, which makes the base Update keep its current list.
            return _productPropertyChannelDefinitions?.GetChannelDefinitions();
        }
    }
}
