/*
 * Messenger payload for profile changes: the added and removed profiles, plus a logging level and
 * message that are handed to the MessageArgs base.
 */
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.MessageArgs
{
    /// <summary>
    /// The base is written fully qualified because inside this namespace the simple name
    /// MessageArgs binds to the enclosing MessageArgs namespace, not to the type.
    /// </summary>
    public class TraceConfigurationProfilesChangedMessageArgs : Zallevia.Commissioning.Common.Interfaces.Messenger.MessageArgs
    {
        public IEnumerable<ITraceConfigurationProfile> AddedTraceConfigurationProfiles { get; }

        public IEnumerable<ITraceConfigurationProfile> RemovedTraceConfigurationProfiles { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TraceConfigurationProfilesChangedMessageArgs(IEnumerable<ITraceConfigurationProfile> addedTraceConfigurationProfiles, IEnumerable<ITraceConfigurationProfile> removedTraceConfigurationProfiles, LoggingLevel loggingLevel, string loggingMessage)
            : base(loggingLevel, loggingMessage)
        {
            // The lists are stored as given; the predefined subclass passes null for both.
            AddedTraceConfigurationProfiles = addedTraceConfigurationProfiles;
            RemovedTraceConfigurationProfiles = removedTraceConfigurationProfiles;
        }
    }
}
