using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyDiagnosisDefinitions instance holds a collection of
    ///     <see cref="IDiagnosisDefinition" /> instances.
    /// </summary>
    public interface IProductPropertyDiagnosisDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IDiagnosisDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All diagnosis definitions (if any exist).</returns>
        IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions();
    }
}
