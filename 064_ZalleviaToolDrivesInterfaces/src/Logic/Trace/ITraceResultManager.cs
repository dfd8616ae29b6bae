using Zallevia.Tool.Drives.Interfaces.ArchitectureSpecific;
using Zallevia.Tool.Sdk.Messenger.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;
using Zallevia.Tool.Drives.Interfaces.Communication.Results;
using Zallevia.Tool.Drives.Interfaces.DataModel;
using Zallevia.Tool.Drives.Interfaces.ToolService;
using Zallevia.Tool.Drives.Interfaces.UserInterface;
using System;

namespace Zallevia.Tool.Drives.Interfaces.Logic.Trace
{
    /// <summary>
    /// Contract for the manager that reads traces from the device and keeps the results.
    /// </summary>
    public interface ITraceResultManager : IManager, INeedDataModel, INeedArchitectureSpecific, INeedCommunication, INeedMessenger, INeedInitialise, IDisposable
    {
        ITraceResults TraceResults { get; }

        TraceMode TraceMode { get; set; }

        /// <summary>
        /// Runs asynchronously and hands the read result to the callback.
        /// </summary>
        void ReadTraceFromDeviceAsync(Action<ITraceResult> callback);
        /// <summary>
        /// When set, the next result arriving from the device is discarded.
        /// </summary>
        void IgnoreNextResult(bool ignore);
    }

    /// <summary>
    /// OverPlot draws new traces over an earlier one; Default does not.
    /// </summary>
    public enum TraceMode
    {
        Default,
        OverPlot,
        // The trace result manager (066) names the default mode (one result after the other) Single
        Single = Default,
        // The trace page of the UI (067) has a third mode whose time axis labels carry their unit (µs, ms, s)
        TraceSecondaryMode,
    }
}
