using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An <see cref="IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions" /> instance holds a collection of
    ///     <see cref="IDynamicParameterCreatorDefinition" /> instances which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
    /// </summary>
    public interface IProductPropertyVariantSpecificDynamicParameterCreatorDefinitions : IProductProperty, IVariantSpecific
    {
        /// <summary>
        ///     Gets a list of <see cref="IDynamicParameterCreatorDefinition" /> which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
        /// </summary>
        /// <returns>All dynamic parameter creator definitions (if any exist).</returns>
        IReadOnlyList<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions();
    }
}
