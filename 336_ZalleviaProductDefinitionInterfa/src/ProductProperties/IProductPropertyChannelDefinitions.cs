using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyChannelDefinitions is a property definition which holds a collection of IChannelDefinition
    ///     instances.
    /// </summary>
    public interface IProductPropertyChannelDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IChannelDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All channel definitions (if any exist).</returns>
        IReadOnlyList<IChannelDefinition> GetChannelDefinitions();
    }
}
