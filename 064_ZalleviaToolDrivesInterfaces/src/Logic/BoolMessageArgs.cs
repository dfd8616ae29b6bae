using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Hold a bool value as a event message
    /// </summary>
    public class BoolMessageArgs : MessageArgs
    {
        private readonly LoggingLevel _loggingLevel;
        private readonly string _loggingMessage;

        /// <summary>
        /// Constructor for the MessageArgs for any bool Value
        /// </summary>
        /// <param name="value">the bool value that should be passed</param>
        /// <param name="loggingLevel">Describes the level of logging</param>
        /// <param name="loggingMessage">Represents the message to log when this messageargs created</param>
        public BoolMessageArgs(bool value, LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel,loggingMessage)
        {
            // Only the value is stored here; the logging level and message go to the base class.
            Value = value;
        }

        // The form the data model (062) sends the active-role change in.
        /// <summary>The form the live mode manager calls with the value only.</summary>
        public BoolMessageArgs(bool value) : this(value, LoggingLevel.Information, null)
        {
        }

        public BoolMessageArgs(bool value, string additionalInformation) : this(value, LoggingLevel.Information, additionalInformation)
        {
        }

       /// <summary>
       /// returns the value of the <see cref="BoolMessageArgs"/>
       /// </summary>
        public bool Value { get; }
    }
}
