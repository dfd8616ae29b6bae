/*
 * Messenger args for a change to the predefined profiles. Only the logging level and message are
 * passed on, and both profile lists are set to null.
 */
using Zallevia.Commissioning.Common.Interfaces.Messenger;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.MessageArgs
{
    public class PredefinedTraceConfigurationProfilesChangedMessageArgs : TraceConfigurationProfilesChangedMessageArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PredefinedTraceConfigurationProfilesChangedMessageArgs(LoggingLevel loggingLevel, string loggingMessage)
            : base(null, null, loggingLevel, loggingMessage)
        {
            // void
        }
    }
}
