/*
 * Provides the channel definitions of the currently selected variant, built lazily by a factory
 * delegate and cached per variant. The selected variant comes from
 * ProductPropertyVariantSpecificBase. LoadPropertyDefinitionsForVariant, overridden from the base,
 * only calls GetChannelDefinitions to fill the cache for that variant. This class takes no lock,
 * and SelectedVariantDefinition is read again at each step.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using Commissioning.Common.Extensions;
    using Zallevia.ProductDefinition.Interfaces.ProductProperties;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;
    using ProductProperties;

    internal class ProductPropertyVariantSpecificChannelDefinitions : ProductPropertyVariantSpecificBase, IProductPropertyVariantSpecificChannelDefinitions
    {
        private readonly Func<IVariantDefinition, IEnumerable<IChannelDefinition>> _createChannelDefinitions;
        private readonly Dictionary<IVariantDefinition, IReadOnlyList<IChannelDefinition>> _channels;

        public ProductPropertyVariantSpecificChannelDefinitions(Func<IVariantDefinition, IEnumerable<IChannelDefinition>> createChannelDefinitions)
        {
            _createChannelDefinitions = createChannelDefinitions ?? throw new ArgumentNullException(nameof(createChannelDefinitions));
            _channels = new Dictionary<IVariantDefinition, IReadOnlyList<IChannelDefinition>>();
        }

        public IReadOnlyList<IChannelDefinition> GetChannelDefinitions()
        {
            if(SelectedVariantDefinition == null)
            {
                // With no variant selected, returns a new empty list each time, which is not
                // cached.
                return Enumerable.Empty<IChannelDefinition>().ToList();
            }

            var channels = _channels.GetValueOrDefault(SelectedVariantDefinition);
            if (channels == null)
            {
                // The factory runs at most once per variant as long as it returns a list; a null
                // result is returned uncached, so the next call tries again.
                channels = _createChannelDefinitions?
                    .Invoke(SelectedVariantDefinition)?.ToList();

                if (channels != null)
                {
                    _channels.Add(SelectedVariantDefinition, channels);
                }
            }
            return channels;
        }

        protected override void LoadPropertyDefinitionsForVariant()
        {
            GetChannelDefinitions();
        }
    }
}
