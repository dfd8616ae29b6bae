using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.Signals;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration
{
    /// <summary>
    /// The interface for a trace trigger that relies on a signal.
    /// </summary>
    public interface ISignalTraceTrigger : ITraceTrigger, ISignalTraceTriggerProfile
    {
        /// <summary>
        /// Gets the signal providing this trace trigger.
        /// </summary>
        ISignal Signal { get; }

        /// <summary>
        /// Gets or sets the event about which to trigger.
        /// </summary>
        EnumEntry TriggerEventForSignal { get; set; }

        /// <summary>
        /// Gets or sets the signal trigger mode (a kind of sub event).
        /// E.g. rising/falling edge, high/low...
        /// </summary>
        EnumEntry SignalTriggerMode { get; set; }

        /// <summary>
        /// Gets the threshold parameter.
        /// </summary>
        ITransientParameter ThresholdParameter { get; }

        /// <summary>
        /// Gets or sets the selected bit indexes.
        /// </summary>
        new IEnumerable<int> SelectedBitIndexes { get; set; }

        /// <summary>
        /// Sets signal and fallback address.
        /// </summary>
        /// <param name="signal">The signal.</param>
        /// <param name="thresholdParameter">The parameter for threshold.</param>
        /// <param name="fallbackAddressString">The fallback address string.</param>
        /// <param name="fallbackDataModel">The fallback data model.</param>
        void SetSignalAndFallbackAddress(ISignal signal, ITransientParameter thresholdParameter, string fallbackAddressString, IDataModel fallbackDataModel);
    }
}
