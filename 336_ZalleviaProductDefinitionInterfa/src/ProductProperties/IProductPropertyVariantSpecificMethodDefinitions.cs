using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyVariantSpecificMethodDefinitions instance holds a collection of
    ///     IMethodDefinition instances which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
    /// </summary>
    public interface IProductPropertyVariantSpecificMethodDefinitions : IProductProperty, IVariantSpecific
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IMethodDefinition" />'s which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
        /// </summary>
        /// <returns>All method definitions (if any exist).</returns>
        IReadOnlyList<IMethodDefinition> GetMethodDefinitions();
    }
}
