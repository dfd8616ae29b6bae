using System;
using System.Collections.Generic;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfigurationProfiles.Profiles;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfiguration;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.TraceConfiguration
{
    /// <summary>
    /// Adds a single trigger and drive state to the general trace configuration;
    /// AddOrUpdateTraceTrigger replaces the one trigger, RemoveTraceTrigger clears it, and
    /// CanStartTrace and IsTraceTriggerConfigurationValid depend on the trigger and signal error
    /// states.
    /// </summary>
    public interface IDrivesTraceConfigurationManager : ITraceConfigurationManager
    {
        /// <summary>
        /// Occurs when the trace trigger has changed.
        /// </summary>
        event EventHandler TraceTriggerChanged;

        /// <summary>
        /// Gets the trace state.
        /// </summary>
        /// <value>
        /// The trace state.
        /// </value>
        EnumEntry TraceState { get; }
        /// <summary>
        /// Gets a value indicating whether this instance can start trace.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance can start trace; otherwise, <c>false</c>.
        /// </value>
        bool CanStartTrace { get; }

        /// <summary>
        /// Gets a value indicating whether this instance is trace state idle.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is trace state idle; otherwise, <c>false</c>.
        /// </value>
        bool IsTraceStateIdle { get; }

        /// <summary>
        /// Gets the trace trigger.
        /// </summary>
        /// <value>
        /// The trace trigger.
        /// </value>
        ITraceTrigger TraceTrigger { get; }

        /// <summary>
        /// Gets the type of the trace config manager trigger error.
        /// </summary>
        /// <value>The type of the trace config manager trigger error.</value>
        TraceConfigurationManagerTriggerErrorType TraceConfigurationManagerTriggerErrorType { get; }

        /// <summary>
        /// Gets the drives signal configuration error.
        /// </summary>
        /// <value>The drives signal configuration error.</value>
        DrivesTraceSignalConfigurationError DrivesTraceSignalConfigurationError { get; }

        /// <summary>
        /// Is the trace config valid or not.
        /// </summary>
        /// <returns></returns>
        bool IsTraceTriggerConfigurationValid { get; }

        /// <summary>
        /// Gets the valid trigger types.
        /// </summary>
        /// <returns></returns>
        IEnumerable<EnumEntry> GetValidTriggerTypes();

        /// <summary>
        /// Gets the valid signal trigger modes.
        /// </summary>
        /// <returns></returns>
        IEnumerable<EnumEntry> GetValidSignalTriggerModes();

        /// <summary>
        /// Gets the valid signal trigger events.
        /// </summary>
        /// <returns></returns>
        IEnumerable<EnumEntry> GetValidSignalTriggerEvents();

        /// <summary>
        /// Gets the valid diagnosis trigger events.
        /// </summary>
        /// <returns></returns>
        IEnumerable<EnumEntry> GetValidDiagnosisTriggerEvents();

        /// <summary>
        /// Adds the specified trace trigger.
        /// </summary>
        /// <param name="traceTrigger">The trace trigger.</param>
        bool AddOrUpdateTraceTrigger(ITraceTrigger traceTrigger);

        /// <summary>
        /// Removes the trace trigger.
        /// </summary>
        bool RemoveTraceTrigger();

        /// <summary>
        /// Creates a transient parameter from the given parameter depending on the trigger type. Thresholds will be derived for i.e. position parameter.
        /// </summary>
        /// <param name="selectedTriggerParameter">Selected trigger parameter.</param>
        /// <returns>transient parameter with trigger type specific config</returns>
        ITransientParameter CreateTransientThresholdParameterFromDataModel(IParameter selectedTriggerParameter);
    }
}
