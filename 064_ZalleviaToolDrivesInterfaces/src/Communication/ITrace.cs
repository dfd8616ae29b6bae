namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using System.Collections.Generic;
    using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    /// <summary>
    /// Controls the device trace and fetches the recorded channel data.
    /// </summary>
    public interface ITrace : INeedMessenger
    {
        /// <summary>
        /// Gets from the channels the actual traces
        /// </summary>
        /// <param name="traceChannelsToRead">the axis selector to select the required traces to be retrieved</param>
        /// <param name="callback">The callback.</param>
        void GetTraceDataAsync(ushort traceChannelsToRead, Action<IList<ITraceChannelResult>> callback);

        /// <summary>
        /// Starts the trace execution asynchronous.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void StartTraceAsync(Action<MethodReturnCode> callback);

        /// <summary>
        /// Stops the trace execution asynchronous.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void StopTraceAsync(Action<MethodReturnCode> callback);
    }
}
