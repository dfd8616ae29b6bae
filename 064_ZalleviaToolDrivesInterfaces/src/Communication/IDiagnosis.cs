namespace Zallevia.Tool.Drives.Interfaces.Communication
{
    using System;
    using Zallevia.Tool.Sdk.Messenger.Interfaces;
    using Zallevia.Tool.Drives.Interfaces.Communication.Results;
    using Zallevia.Tool.Drives.Interfaces.ToolService;

    /// <summary>
    /// Reads and acknowledges diagnosis messages from the current queue or from the history.
    /// </summary>
    public interface IDiagnosis : INeedMessenger
    {
        /// <summary>
        /// reads the current diagnosis messages in the queue asynchronous.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void ReadCurrentDiagnosisMessagesAsync(Action<IDiagnosisMessageResult> callback);

        /// <summary>
        /// reads the history diagnosis messages in the queue asynchronous.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void ReadHistoryDiagnosisMessagesAsync(Action<IDiagnosisMessageResult> callback);

        /// <summary>
        /// Acknowledge asynchronous all diagnosis messages in the message queue.
        /// </summary>
        /// <param name="callback">The callback.</param>
        void AcknowledgeAllDiagnosisMessagesAsync(Action<bool> callback);

        /// <summary>
        /// Acknowledge asynchronous stored diagnosis messages for one axis selected by its axisId.
        /// </summary>
        /// <param name="axisId">The axis identifier.</param>
        /// <param name="callback">The callback.</param>
        void AcknowledgeAxisDiagnosisMessagesAsync(ushort axisId, Action<bool> callback);

        /// <summary>
        /// Starts the cyclic diagnosis read.
        /// </summary>
        /// <param name="callback">The callback.</param>
        bool StartCyclicDiagnosisRead(Action<IDiagnosisMessageResult> callback);

        /// <summary>
        /// Stops the cyclic diagnosis read.
        /// </summary>
        bool StopCyclicDiagnosisRead();

        /// <summary>
        /// Cleans up.
        /// </summary>
        void CleanUp();
    }
}
