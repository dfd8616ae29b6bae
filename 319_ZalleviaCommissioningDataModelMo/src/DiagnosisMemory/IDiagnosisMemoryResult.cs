using System;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DiagnosisMemory
{
    /// <summary>
    /// Contains all information Diagnosis that has been presence in DiagnosisMemory
    /// </summary>
    public interface IDiagnosisMemoryResult : IDiagnosisResult, IComparable<IDiagnosisResult>, IComparable<IDiagnosisMemoryResult>
    {
        /// <summary>
        /// Null when the entry carries no position in the memory.
        /// </summary>
        uint? PositionIndex { get; }
    }
}
