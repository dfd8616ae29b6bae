using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles
{
    /// <summary>
    /// Profile for Diagnosis trace triggers.
    /// </summary>
    public interface IDiagnosisTraceTriggerProfile : ITraceTriggerProfile
    {
        /// <summary>
        /// Gets the trigger event for diagnosis.
        /// </summary>
        EnumEntry TriggerEventForDiagnosis { get; }
    }
}
