/*
 * Abstract base for the DataModelLoaded message arguments; it only passes the logging level and
 * message on to MessageArgs.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public abstract class DataModelLoadedMessageArgs : MessageArgs
    {
        protected DataModelLoadedMessageArgs(LoggingLevel loggingLevel, string loggingMessage) : base(loggingLevel, loggingMessage)
        {

        }

    }
}
