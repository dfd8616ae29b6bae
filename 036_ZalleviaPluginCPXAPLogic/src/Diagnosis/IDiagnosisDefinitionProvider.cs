// The diagnosis definitions of the error log page (implemented by DiagnosisDefinitionProvider).
using System.Threading.Tasks;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Plugin.CPX_AP.Logic.Diagnosis
{
    public interface IDiagnosisDefinitionProvider
    {
        Task<IDiagnosisDefinition> GetDiagnosisDefinitionAsync(uint diagnosisId);

        void InvalidateDiagnosisDefinitions();
    }
}
