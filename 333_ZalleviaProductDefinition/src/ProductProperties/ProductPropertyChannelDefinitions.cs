/*
 * Supplies a product's channel definitions either as a list fixed at construction or through a
 * callback. Each constructor fills exactly one of the two fields, and GetChannelDefinitions picks
 * whichever one is set.
 */
using System;
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyChannelDefinitions" />
    public class ProductPropertyChannelDefinitions : IProductPropertyChannelDefinitions
    {
        /// <summary>
        /// Filled only by the list constructor; null when the callback constructor was used.
        /// </summary>
        private readonly IReadOnlyList<IChannelDefinition> _channelDefinitions;
        /// <summary>
        /// Filled only by the callback constructor; null when the list constructor was used.
        /// </summary>
        private readonly Func<IReadOnlyList<IChannelDefinition>> _getChannelDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="channelDefinitions">Channel definitions</param>
        public ProductPropertyChannelDefinitions(IReadOnlyList<IChannelDefinition> channelDefinitions)
        {
            // Passing null here leaves both fields null, so GetChannelDefinitions then returns
            // null.
            _channelDefinitions = channelDefinitions;
        }

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="getChannelDefinitions">Get channel definitions</param>
        public ProductPropertyChannelDefinitions(Func<IReadOnlyList<IChannelDefinition>> getChannelDefinitions)
        {
            // The callback is not invoked here; it runs later, at each call of
            // GetChannelDefinitions.
            _getChannelDefinitions = getChannelDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IChannelDefinition> GetChannelDefinitions()
        {
            // A non-null stored list wins. Otherwise the callback is invoked on every call, with
            // no caching, so it may return a different list each time. If neither field is set,
            // the result is null.
            return _channelDefinitions ?? _getChannelDefinitions?.Invoke();
        }
    }
}
