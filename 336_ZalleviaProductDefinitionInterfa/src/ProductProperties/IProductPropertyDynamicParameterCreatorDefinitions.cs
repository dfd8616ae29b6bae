using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyDynamicParameterCreatorDefinitions instance holds a collection of
    ///     IDynamicParameterCreatorDefinition instances.
    /// </summary>
    public interface IProductPropertyDynamicParameterCreatorDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a list of <see cref="IDynamicParameterCreatorDefinition" />.
        /// </summary>
        /// <returns>All dynamic parameter creator definitions (if any exist).</returns>
        IReadOnlyList<IDynamicParameterCreatorDefinition> GetDynamicParameterCreatorDefinitions();
    }
}
