/*
 * Event args for a change to the predefined profiles; they pass null as both the added and removed
 * lists, so handlers must check for null.
 */
namespace Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.CustomEventArgs
{
    public class PredefinedTraceConfigurationProfilesChangedEventArgs : TraceConfigurationProfilesChangedEventArgs
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public PredefinedTraceConfigurationProfilesChangedEventArgs()
            : base(null, null)
        {
            // void
        }
    }
}
