using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.PlugInEssentials.Interfaces.Helpers;

namespace Zallevia.Commissioning.PlugInEssentials.Interfaces.Messenger
{
    /// <summary>
    /// <see cref="MessageType{TArgs}"/> instances to be used with the messaging server.
    /// </summary>
    public static class UiEssentialsMessageTypeDefines
    {
        /// <summary>
        /// The string passed in is the message name, so it must stay unique among the message types
        /// and unchanged, since senders and receivers are matched through these shared instances.
        /// </summary>
        public static readonly MessageType<DataMessageArgs<string>> CurrentPageKeyChanged
            = new MessageType<DataMessageArgs<string>>("CurrentPageKeyChanged");

        /// <summary>
        /// Carries the change as ChangedMessageArgs of strings, unlike the other entries, which
        /// carry a single value through DataMessageArgs.
        /// </summary>
        public static readonly MessageType<ChangedMessageArgs<string>> WorkspaceChanged = new MessageType<ChangedMessageArgs<string>>("WorkspaceChanged");

        /// <summary>
        /// <para>The message is of type <see cref="DataMessageArgs{T}"/> and contains type <see cref="PlugInEssentialsTimeMeasureInformation"/>. The message is used when the loading time was measured.
        /// The message text is the name of the measured part.</para>
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<PlugInEssentialsTimeMeasureInformation>> LoadingTime
            = new MessageType<DataMessageArgs<PlugInEssentialsTimeMeasureInformation>>("LoadingTime");

        /// <summary>
        /// <para>The message is of type <see cref="DataMessageArgs{T}"/> and contains the name of the help file.</para>
        /// </summary>
        public static readonly IMessageType<DataMessageArgs<string>> HelpFileNameChanged
            = new MessageType<DataMessageArgs<string>>(nameof(HelpFileNameChanged));
    }
}
