using System;
using System.Collections.Generic;
using System.IO;
using Zallevia.Common.Contract;

namespace Zallevia.Connection.Contract.Trace
{
    /// <summary>
    /// Provides trace recording of device signals.
    /// </summary>
    public interface ITraceService
    {
        /// <summary>
        /// Occurs when <see cref="IsSynchronized"/> changed.
        /// </summary>
        IEventSource<ITraceService, bool> IsSynchronizedChanged { get; }

        /// <summary>
        /// Occurs when the current trace configuration changed.
        /// </summary>
        IEventSource<ITraceService, EventArgs> CurrentTraceConfigurationChanged { get; }

        /// <summary>
        /// Occurs when the signal information changed.
        /// </summary>
        IEventSource<ITraceService, EventArgs> SignalInformationChanged { get; }

        /// <summary>
        /// Occurs when the additional display information of the current trace configuration changed.
        /// </summary>
        IEventSource<ITraceService, EventArgs> CurrentTraceConfigurationAdditionalDisplayInformationChanged { get; }

        /// <summary>
        /// Occurs when a trace recording was triggered.
        /// </summary>
        IEventSource<ITraceService, ulong> TraceRecordingTriggered { get; }

        /// <summary>
        /// Occurs when a trace recording finished.
        /// </summary>
        IEventSource<ITraceService, ulong> TraceRecordingFinished { get; }

        /// <summary>
        /// Occurs when <see cref="TraceState"/> changed.
        /// </summary>
        IEventSource<ITraceService, TraceState> TraceStateChanged { get; }

        /// <summary>
        /// Indicates whether the time is synchronized.
        /// </summary>
        bool IsSynchronized { get; }

        /// <summary>
        /// Gets the current trace state.
        /// </summary>
        TraceState TraceState { get; }

        /// <summary>
        /// Gets the latest synchronized timestamp.
        /// </summary>
        /// <returns>Timestamp</returns>
        ulong GetLatestSynchronizedTimestamp();

        /// <summary>
        /// Prepares a trace recording.
        /// </summary>
        /// <param name="timestamp">Optional timestamp</param>
        /// <returns>Timestamp</returns>
        ulong PrepareTraceRecording(ulong? timestamp = null);

        /// <summary>
        /// Starts a trace recording.
        /// </summary>
        /// <returns>True if started</returns>
        bool StartTraceRecording();

        /// <summary>
        /// Triggers a trace recording.
        /// </summary>
        /// <param name="timestamp">Optional timestamp</param>
        /// <returns>True if triggered</returns>
        bool TriggerTraceRecording(ulong? timestamp = null);

        /// <summary>
        /// Stops a trace recording.
        /// </summary>
        /// <returns>True if stopped</returns>
        bool StopTraceRecording();

        /// <summary>
        /// Gets the data of the latest trace recording.
        /// </summary>
        /// <returns>Record data</returns>
        Stream GetLatestTraceRecordData();

        /// <summary>
        /// Gets the current trace configuration.
        /// </summary>
        /// <returns>Trace configuration</returns>
        Stream GetCurrentTraceConfiguration();

        /// <summary>
        /// Gets information of the given signals.
        /// </summary>
        /// <param name="parameterAddressTexts">Address texts of parameters</param>
        /// <returns>Signal information</returns>
        IEnumerable<SignalInfo> GetSignalInformation(IEnumerable<string> parameterAddressTexts);

        /// <summary>
        /// Gets the additional display information of the current trace configuration.
        /// </summary>
        /// <returns>Display information</returns>
        IEnumerable<DisplayInformation> GetCurrentTraceConfigurationAdditionalDisplayInformation();
    }
}
