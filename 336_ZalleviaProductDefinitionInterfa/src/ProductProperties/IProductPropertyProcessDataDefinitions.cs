using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyProcessDataDefinitions instance holds a collection of
    ///     <see cref="IProcessDataDefinition" /> instances.
    /// </summary>
    public interface IProductPropertyProcessDataDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IProcessDataDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All process data definitions (if any exist).</returns>
        IReadOnlyList<IProcessDataDefinition> GetProcessDataDefinitions();
    }
}
