namespace Zallevia.Commissioning.Common.Interfaces.Messenger
{
    using TimeMeasurement;

    // Zallevia.Commissioning.Common.TimeMeasurement.TimeMeasureInformationManager registers for the time measure
    // information that the modules send.

    public static class CommonMessageTypeDefines
    {
        public static readonly IMessageType<DataMessageArgs<ITimeMeasureInformation>> SendTimeMeasureInformation =
            new MessageType<DataMessageArgs<ITimeMeasureInformation>>(nameof(SendTimeMeasureInformation));

        /// <summary>
        /// A trace record got a new name (old name, new name); the views that show it follow (the trace UI 326).
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<(string oldName, string newName)>> TraceRecordNameUpdated =
            new MessageType<DataMessageArgs<(string oldName, string newName)>>(nameof(TraceRecordNameUpdated));
    }
}
