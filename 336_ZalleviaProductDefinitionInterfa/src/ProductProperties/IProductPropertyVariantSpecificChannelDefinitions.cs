using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ChannelDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyVariantSpecificChannelDefinitions is a property definition which holds a collection of
    ///     IChannelDefinition instances which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
    /// </summary>
    public interface IProductPropertyVariantSpecificChannelDefinitions : IProductProperty, IVariantSpecific
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IChannelDefinition" />'s which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
        /// </summary>
        /// <returns>All channel definitions (if any exist).</returns>
        IReadOnlyList<IChannelDefinition> GetChannelDefinitions();
    }
}
