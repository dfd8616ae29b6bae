using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// Profile for all trace triggers
    /// </summary>
    public interface ITraceTriggerProfile
    {
        /// <summary>
        /// Gets the type of the trace trigger.
        /// </summary>
        /// <value>The type of the trace trigger.</value>
        EnumEntry TraceTriggerType { get; }

        /// <summary>
        /// Gets the data model used for determining the expected signal value of a trace trigger.
        /// </summary>
        IDataModel DataModel { get; }

        /// <summary>
        /// Gets the address string of the referenced Signal.
        /// </summary>
        string AddressString { get; }
    }
}
