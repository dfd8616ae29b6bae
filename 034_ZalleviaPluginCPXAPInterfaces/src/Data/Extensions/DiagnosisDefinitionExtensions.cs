/*
 * Exposes a diagnosis definition's troubleshooting guidelines as text. Its additional attributes
 * are filtered to TroubleShootingDefinitionAttribute, and each match becomes a string through
 * ToString, lazily and in attribute order.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions
{
    public static class DiagnosisDefinitionExtensions
    {
        public static IEnumerable<string> GetGuideLines(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition.AdditionalPropertyDefinitionAttributes
                    .OfType<ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions.TroubleShootingDefinitionAttribute>()
                    .Select(r => r.ToString());
        }
    }
}
