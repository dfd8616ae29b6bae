using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults
{
    /// <summary>
    /// Interface of a DiagnosisResult. Used by the DiagnosisManager.
    /// </summary>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public interface IDiagnosisResult : IComparable<IDiagnosisResult>
    {
        /// <summary>
        /// Gets the DiagnosisDefinition.
        /// </summary>
        IDiagnosisDefinition DiagnosisDefinition { get; }

        /// <summary>
        /// Gets the highest priority DiagnosisDefinition id.
        /// </summary>
        Guid HighestPriorityDefinitionId { get; }

        /// <summary>
        /// Gets the resultLevel.
        /// </summary>
        ResultLevel ResultLevel { get; }

        /// <summary>
        /// Gets the resultSTate.
        /// </summary>
        ResultState ResultState { get; }

        /// <summary>
        /// Gets the Timestamp of device time in microsenconds.
        /// </summary>
        ulong Timestamp { get; }

        /// <summary>
        /// Gets the ResultState text.
        /// </summary>
        string ResultStateText { get; }

        /// <summary>
        /// Gets the ResultLevel text.
        /// </summary>
        string ResultLevelText { get; }
    }
}
