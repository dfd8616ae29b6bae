using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration
{
    /// <summary>
    /// A trace trigger that fires on a diagnosis event; the event and the diagnosis definition are
    /// both needed to define it.
    /// </summary>
    public interface IDiagnosisTraceTrigger : IDiagnosisTraceTriggerProfile, ITraceTrigger
    {
        /// <summary>
        /// Gets or sets the trigger event for diagnosis.
        /// </summary>
        /// <value>The trigger event for diagnosis.</value>
        EnumEntry TriggerEventForDiagnosis { get; set; }

        /// <summary>
        /// Gets or sets the diagnosis definition.
        /// </summary>
        /// <value>The diagnosis definition.</value>
        IDiagnosisDefinition DiagnosisDefinition { get; set; }
    }
}
