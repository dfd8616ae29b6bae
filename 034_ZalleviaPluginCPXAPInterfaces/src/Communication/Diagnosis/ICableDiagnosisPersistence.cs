/*
 * Stores cable analysis data in a named archive file and reads it back by that file name.
 */
using Zallevia.Plugin.CPX_AP.Interfaces.Data;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public interface ICableDiagnosisPersistence
    {
        void WriteFile(ApAnalysisData data, string archiveFileName);

        ApAnalysisData ReadFile(string archiveFileName);
    }
}
