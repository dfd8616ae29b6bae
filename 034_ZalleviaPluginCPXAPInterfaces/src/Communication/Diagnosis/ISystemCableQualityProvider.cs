using System;
using System.Collections.Generic;
using Zallevia.Plugin.CPX_AP.Interfaces.Communication.Events;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Records cable quality data and evaluates it for the whole system.
    /// </summary>
    public interface ISystemCableQualityProvider
    {
        /// <summary>
        /// Turns recording on or off; the action receives the CRC, EVM and module data lists, in
        /// that order.
        /// </summary>
        void EnableCableQualityAnalysisRecording(bool enable,
            Action<IReadOnlyList<IModuleCableQualityDataSnapshots<ushort>>,
                IReadOnlyList<IModuleCableQualityDataSnapshots<byte>>, IReadOnlyList<List<ApModuleData>>> action);

        /// <summary>
        /// Reports whether an analysis has run through to completion.
        /// </summary>
        bool IsAnalysisCompleted();

        bool IsAnalysing { get; }

        /// <summary>
        /// Raised when an analysis stops early.
        /// </summary>
        event EventHandler<CableQualityAnalysisInterruptedEventArgs> AnalysisInterrupted;

        event EventHandler<AnalysisStateChangedEventArgs> AnalysisStateChanged;

        (List<IModuleCableQualityDataSnapshots<ushort>> crcDataRead, List<IModuleCableQualityDataSnapshots<byte>> evmDataRead, List<List<ApModuleData>> apModuleDataRead)
            GetDataSnapshots();

        /// <summary>
        /// This method provides cable quality analysis information for each module.
        /// </summary>
        /// <returns>A list of module cable quality analysis objects where each element contains information about all connections for the module.</returns>
        IReadOnlyList<IModuleCableQualityEvaluation> GetCableQualityEvaluation();

        /// <summary>
        /// Raised when the evaluated quality of a cable changes.
        /// </summary>
        event EventHandler<CableQualityUpdateArgs> CableQualityChanged;

        /// <summary>
        /// Raised when new measurement data has been recorded.
        /// </summary>
        event EventHandler<NewCableQualityDataEventArgs> NewCableQualityData;
    }
}
