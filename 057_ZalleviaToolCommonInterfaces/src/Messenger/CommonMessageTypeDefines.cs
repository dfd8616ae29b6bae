using System.Diagnostics.CodeAnalysis;
using Zallevia.Tool.Common.Interfaces.TimeMeasurement;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

// ReSharper disable once CheckNamespace
namespace Zallevia.Tool.Common.Interfaces.Messenger
{
    /// <summary>
    /// This holds only static message type definitions, so it is excluded from coverage.
    /// </summary>
    [ExcludeFromCodeCoverage]
    public static class CommonMessageTypeDefines
    {
        /// <summary>
        /// Pass a time measurement information.
        /// Should be used by <see cref="Tool.Common.UnitTestHelper.Diagnostics.MessageSubscriber"/> only.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<TimeMeasureInformation>> SendTimeMeasureInformation =
            new MessageType<DataMessageArgs<TimeMeasureInformation>>(nameof(SendTimeMeasureInformation));

        /// <summary>
        /// Notifies that a reached checkpoint identifier. Used by UITests to wait until ultimate state is reached.
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<string>> NotifyCheckpoint =
            new MessageType<DataMessageArgs<string>>(nameof(NotifyCheckpoint));
    }
}
