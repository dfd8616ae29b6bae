using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    /// <summary>
    /// Receives SMI_Event notifications and appends samples to the Trace page in live mode.
    /// </summary>
    public interface ILiveTraceDataSink
    {
        /// <summary>
        /// Gets a value indicating whether live trace is currently active.
        /// </summary>
        bool IsLiveTraceActive { get; }

        /// <summary>
        /// Occurs when the device has stopped the live trace.
        /// </summary>
        event EventHandler LiveTraceEnded;

        /// <summary>
        /// Initializes live trace with the selected variant. Called by TraceViewModel when starting live recording.
        /// </summary>
        void BeginLiveTrace(string variantName, string variantAddress, IReadOnlyList<TraceParameter> channels);

        /// <summary>
        /// Appends a data sample from a SMI_Event notification for tracevariable.
        /// </summary>
        void AppendLiveSample(IDataValue dataValue);

        /// <summary>
        /// Appends a timestamp from Simulation engine.
        /// </summary>
        void AppendLiveTimestamp(double timestampMs);

        /// <summary>
        /// Ends the live trace and clears internal state.
        /// </summary>
        void EndLiveTrace();

    }
}
