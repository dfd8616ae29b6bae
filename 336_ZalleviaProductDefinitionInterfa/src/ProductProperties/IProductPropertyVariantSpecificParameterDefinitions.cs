using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyVariantSpecificParameterDefinitions instance holds a collection of
    ///     IParameterDefinition instances which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
    /// </summary>
    public interface IProductPropertyVariantSpecificParameterDefinitions : IProductProperty, IVariantSpecific
    {
        /// <summary>
        ///     Returns all defined parameter definitions which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
        /// </summary>
        IReadOnlyList<IParameterDefinition> GetParameterDefinitions();
    }
}
