using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults
{
    /// <summary>
    /// Interface for classes that need active diagnosis results manager functionality
    /// </summary>
    public interface INeedActiveDiagnosisResultsManager
    {
        /// <summary>
        /// Accesses the <c>ActiveDiagnosisResultsManager</c>
        /// </summary>
        Func<IActiveDiagnosisResultsManager> ActiveDiagnosisResultsManager { get; set; }
    }
}
