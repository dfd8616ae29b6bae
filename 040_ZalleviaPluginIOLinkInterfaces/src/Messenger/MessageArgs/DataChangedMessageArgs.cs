/*
 * Message arguments for a change: the new value is passed to the base as the message data, while
 * OldData keeps the previous value.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Plugin.IOLink.Interfaces.Messenger.MessageArgs
{
    public class DataChangedMessageArgs<TData> : DataMessageArgs<TData>
    {
        public DataChangedMessageArgs(TData oldData, TData newData, LoggingLevel logLevel = LoggingLevel.None, string logMessage = "")
            : base(newData, logLevel, logMessage)
        {
            OldData = oldData;
        }

        public TData OldData { get; }
    }
}
