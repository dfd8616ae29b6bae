/*
 * Event args naming which trace configuration profiles were added and which were removed in a
 * single change.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;

namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.CustomEventArgs
{
    public class TraceConfigurationProfilesChangedEventArgs : EventArgs
    {
        public IEnumerable<ITraceConfigurationProfile> AddedTraceConfigurationProfiles { get; }

        public IEnumerable<ITraceConfigurationProfile> RemovedTraceConfigurationProfiles { get; }

        /// <summary>
        /// Constructor.
        /// </summary>
        public TraceConfigurationProfilesChangedEventArgs(IEnumerable<ITraceConfigurationProfile> addedTraceConfigurationProfiles, IEnumerable<ITraceConfigurationProfile> removedTraceConfigurationProfiles)
        {
            // Both sequences are stored as given, with no copy and no null check; the predefined
            // subclass passes null for each.
            AddedTraceConfigurationProfiles = addedTraceConfigurationProfiles;
            RemovedTraceConfigurationProfiles = removedTraceConfigurationProfiles;
        }
    }
}
