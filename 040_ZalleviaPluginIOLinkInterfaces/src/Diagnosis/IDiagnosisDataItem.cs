using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;
using System;

namespace Zallevia.Plugin.IOLink.Interfaces.Diagnosis
{
    /// <summary>
    /// A diagnosis data item.
    /// </summary>
    public interface IDiagnosisDataItem
    {
        /// <summary>
        /// Gets the diagnosis instance that occurred.
        /// </summary>
        IDiagnosisDefinition DiagnosisDefinition { get; }

        /// <summary>
        /// Gets the time stamp the diagnosis instance occurred.
        /// </summary>
        DateTime TimeStamp { get; }

        /// <summary>
        /// Gets the mode of the event which was occurred.
        /// </summary>
        DiagnosisDataEventMode Mode { get; }

        /// <summary>
        /// Gets he severity of the diagnosis event.
        /// </summary>
        SeverityDefinition Severity { get; }
    }
}
