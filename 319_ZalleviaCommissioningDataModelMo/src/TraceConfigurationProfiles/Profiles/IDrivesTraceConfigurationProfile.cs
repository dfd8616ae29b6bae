using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// IDrivesTraceConfigurationProfile
    /// </summary>
    /// <seealso cref="Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles.ITraceConfigurationProfile" />
    /// <seealso cref="INotifyPropertyChanged" />
    public interface IDrivesTraceConfigurationProfile : ITraceConfigurationProfile, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the trace trigger profile.
        /// </summary>
        ITraceTriggerProfile TraceTriggerProfile { get; }
    }
}
