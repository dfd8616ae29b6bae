using Zallevia.Tool.Drives.CommonLibBase.CustomEventArgs;
using Zallevia.Tool.Sdk.Messenger.Interfaces;

namespace Zallevia.Tool.Drives.Interfaces.Logic
{
    /// <summary>
    /// Stores the Bool-Connection-Trigger Value as the logging messages
    /// </summary>
    public class ConnectionMessageArgs : BoolMessageArgs
    {
        private readonly string _loggingMessage;
        private readonly LoggingLevel _loggingLevel;

        /// <summary>
        /// The bool value is passed to the base as Value; connectionTrigger records what caused the
        /// connection change.
        /// </summary>
        public ConnectionMessageArgs(bool value, ConnectionTrigger connectionTrigger, LoggingLevel loggingLevel, string loggingMessage)
            : base(value, loggingLevel, loggingMessage)
        {
            ConnectionTrigger = connectionTrigger;
        }

        /// <summary>
        /// returns the value <see cref="ConnectionTrigger"/>, who trigger the connection to close.
        /// </summary>
        /// <returns>The connection triggering enum value.</returns>
        public ConnectionTrigger ConnectionTrigger { get; }
    }

}
