/*
 * Exposes a fixed list of diagnosis definitions for a product. The list is given to the
 * constructor and returned by GetDiagnosisDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyDiagnosisDefinitions" />
    public class ProductPropertyDiagnosisDefinitions : IProductPropertyDiagnosisDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same reference.
        /// </summary>
        private readonly IReadOnlyList<IDiagnosisDefinition> _diagnosisDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="diagnosisDefinitions">Diagnosis definitions</param>
        public ProductPropertyDiagnosisDefinitions(
            IReadOnlyList<IDiagnosisDefinition> diagnosisDefinitions)
        {
            // Stored without a copy or a null check, so null or an empty list reaches callers
            // unchanged.
            _diagnosisDefinitions = diagnosisDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IDiagnosisDefinition> GetDiagnosisDefinitions()
        {
            return _diagnosisDefinitions;
        }
    }
}
