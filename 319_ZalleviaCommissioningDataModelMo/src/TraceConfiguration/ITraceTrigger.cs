using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles;
using System;
using System.ComponentModel;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration
{
    /// <summary>
    /// The interface for all trace triggers.
    /// </summary>
    public interface ITraceTrigger : INotifyPropertyChanged, ICloneable, ITraceTriggerProfile
    {
        /// <summary>
        /// Gets a value indicating whether this trigger has warnings.
        /// </summary>
        bool HasWarnings { get; }

        /// <summary>
        /// Gets the warning description.
        /// </summary>
        string WarningDescription { get; }
    }
}
