using System;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DiagnosisMemory
{
    /// <summary>
    /// Needs the diagnosis memory manager
    /// </summary>
    public interface INeedDiagnosisMemoryManager
    {
        /// <summary>
        /// Gets or sets the diagnosis memory manager.
        /// </summary>
        Func<IDiagnosisMemoryManager> DiagnosisMemoryManager { get; set; }
    }
}
