/*
 * DataModelLoaded argument with no extra data; both parameters have defaults, so new
 * FullDataModelLoadedMessageArgs() logs at Silent with a null message.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Interfaces.Messenger
{
    public class FullDataModelLoadedMessageArgs : DataModelLoadedMessageArgs
    {
        public FullDataModelLoadedMessageArgs(LoggingLevel loggingLevel = LoggingLevel.Silent, string loggingMessage = null) : base(loggingLevel, loggingMessage)
        {

        }
    }
}
