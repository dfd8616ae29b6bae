using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.DeviceDescription;
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using Zallevia.Commissioning.Common.Interfaces;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Common.Interfaces.Modules;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults
{
    /// <summary>
    /// Interface of the ActiveDiagnosisResultsManager.
    /// </summary>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public interface IActiveDiagnosisResultsManager : IManager, INeedMessenger, INeedInitialization, INeedOnlineState
    {
        /// <summary>
        /// Invoke whenever the entries in the ListCacher are changed and access to the list
        /// </summary>
        event EventHandler ActiveResultsListChanged;

        /// <summary>
        /// Gets the active diagnosis results list.
        /// </summary>
        /// <remarks>Used for Wizard as well</remarks>
        IEnumerable<IDiagnosisResult> ActiveDiagnosisResults { get; }

        /// <summary>
        /// Acknowledges all diagnosis messages.
        /// </summary>
        void AcknowledgeAllDiagnosisMessages();

        /// <summary>
        /// Updates the active diagnosis results.
        /// </summary>
        /// <remarks>
        /// Supposed to be used by Wizard which implements his own logic to get diagnosis information from a device.
        /// </remarks>
        void UpdateActiveDiagnosisResults();

        /// <summary>
        /// Updates the active diagnosis results.
        /// </summary>
        /// <remarks>
        /// Supposed to be used by Diagnosis which gets the information from the device itself.
        /// </remarks>
        void UpdateActiveDiagnosisResults(IEnumerable<IDiagnosisResult> diagnosisResults);
    }
}
