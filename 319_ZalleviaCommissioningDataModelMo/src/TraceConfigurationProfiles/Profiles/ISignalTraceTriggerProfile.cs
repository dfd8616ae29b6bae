using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// The profile for a trace trigger relying on a signal.
    /// </summary>
    public interface ISignalTraceTriggerProfile : ITraceTriggerProfile
    {
        /// <summary>
        /// Gets the trigger event for a signal.
        /// </summary>
        EnumEntry TriggerEventForSignal { get; }

        /// <summary>
        /// Gets the signal trigger mode.
        /// </summary>
        EnumEntry SignalTriggerMode { get; }

        /// <summary>
        /// Gets the hex value of the threshold parameter.
        /// </summary>
        string ThresholdParameterHexValue { get; }

        /// <summary>
        /// Gets the selected bit indexes.
        /// </summary>
        IEnumerable<int> SelectedBitIndexes { get; }
    }
}
