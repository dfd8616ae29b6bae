using System;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DiagnosisMemory
{
    /// <summary>
    /// Holds the fault history read from the device and raises DiagnosisMemoryResultListChanged
    /// whenever that list is replaced or updated.
    /// </summary>
    public interface IDiagnosisMemoryManager : INotifyPropertyChanged, INeedOnlineState, INeedMessenger
    {
        /// <summary>
        /// Triggered when DiagnosisMemoryResultList has changed.
        /// </summary>
        event EventHandler DiagnosisMemoryResultListChanged;

        /// <summary>
        /// List of all Diagnosis results in memory
        /// </summary>
        IEnumerable<IDiagnosisMemoryResult> DiagnosisMemoryResultList { get; }

        /// <summary>
        /// Gets a value indicating that diagnosis history is exporting.
        /// </summary>
        bool IsExporting { get; }

        /// <summary>
        /// Export diagnosis history csv.
        /// </summary>
        /// <returns></returns>
        byte[] ExportDiagnosisHistoryCsv();

        /// <summary>
        /// Will update the Diagnosis Memory Results
        /// </summary>
        void UpdateDiagnosisMemoryResults();
    }
}
