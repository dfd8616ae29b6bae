using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An <see cref="IProductPropertyVariantSpecificDiagnosisDefinitions" /> instance holds a collection of
    ///     <see cref="IDiagnosisDefinition" /> instances which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
    /// </summary>
    public interface IProductPropertyVariantSpecificDiagnosisDefinitions : IProductProperty, IVariantSpecific
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IDiagnosisDefinition" />'s which belong to the currently selected variant (<see cref="IVariantSpecific.SelectedVariantDefinition" />).
        /// </summary>
        /// <returns>All diagnosis definitions (if any exist).</returns>
        IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions();
    }
}
