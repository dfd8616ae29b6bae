using Zallevia.Commissioning.Common.Interfaces.Messenger;


namespace Zallevia.Plugin.CPX_AP.Interfaces.Messenger.MessageArgs
{
    /// <summary>
    /// Provides arguments for a standard data changed scenario.
    /// </summary>
    public class DataChangedMessageArgs<TData> : DataMessageArgs<TData>
    {
        /// <summary>
        /// Stores the old value of the data.
        /// </summary>
        public TData OldData { get; }

        /// <summary>
        /// Creates instance of DataChangedMessageArgs
        /// </summary>
        /// <param name="oldData">Old value of the data which has been updated.</param>
        /// <param name="newData">New value of the data which has been updated.</param>
        /// <param name="logLevel">The level which should be logged for this data.</param>
        /// <param name="logMessage">The message which should be logged for this data.</param>
        public DataChangedMessageArgs(TData oldData, TData newData, LoggingLevel logLevel = LoggingLevel.Disabled, string logMessage = "") : base(newData, logLevel, logMessage)
        {
            // OldData is stored here while the new value goes to the base constructor; both may be
            // null or default, and nothing checks that they differ.
            this.OldData = oldData;
        }
    }
}
