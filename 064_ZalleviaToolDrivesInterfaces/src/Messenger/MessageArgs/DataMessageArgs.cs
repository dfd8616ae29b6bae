using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs
{
    /// <summary>
    /// Hold any data as a event message that just was changed
    /// </summary>
    public class DataMessageArgs<TData> : Zallevia.Tool.Sdk.Messenger.Interfaces.MessageArgs
    {
        /// <summary>
        /// Creates a new DataMessageArgs with a data objects.
        /// <param name="data">the data object of the type <typeparamref name="TData"/></param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        /// </summary>
        public DataMessageArgs(TData data, LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel, loggingMessage)
        {
            // Data is set once and exposed read-only; a reference type is not copied, so the
            // receiver shares the sender's object.
            Data = data;
        }

        /// <summary>
        /// returns the data object of the type <typeparamref name="TData"/>
        /// </summary>
        public TData Data { get; }
    }
}
