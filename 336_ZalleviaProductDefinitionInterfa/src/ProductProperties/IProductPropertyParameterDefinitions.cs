using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyParameterDefinitions instance holds a collection of
    ///     IParameterDefinition instances.
    /// </summary>
    public interface IProductPropertyParameterDefinitions : IProductProperty
    {
        /// <summary>
        ///     Returns all defined parameter definitions.
        /// </summary>
        IReadOnlyList<IParameterDefinition> GetParameterDefinitions();
    }
}
