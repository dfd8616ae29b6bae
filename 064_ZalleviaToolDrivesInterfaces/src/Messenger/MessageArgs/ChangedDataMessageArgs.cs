using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Messenger.MessageArgs
{
    /// <summary>
    /// MessageArgs for a event which have old and new data stored.
    /// </summary>
    /// <typeparam name="TData">type of the data</typeparam>
    public class ChangedDataMessageArgs<TData> : DataMessageArgs<TData>
    {
        /// <summary>
        /// contructor to create data message args with a new and an old data
        /// </summary>
        /// <param name="oldData">of the type <typeparamref name="TData"/></param>
        /// <param name="newData">of the type <typeparamref name="TData"/></param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        public ChangedDataMessageArgs(TData oldData, TData newData, LoggingLevel loggingLevel, string loggingMessage) : base(newData, loggingLevel, loggingMessage)
        {
            // The new value goes to the base class as Data, and only the previous value is stored
            // here, so receivers compare OldData with Data.
            OldData = oldData;
        }


        /// <summary>
        /// the previous value of <see cref="DataMessageArgs{TData}.Data"/>
        /// </summary>
        public TData OldData { get; }
    }
}
