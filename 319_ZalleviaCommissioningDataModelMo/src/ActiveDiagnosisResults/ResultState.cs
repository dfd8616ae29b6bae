using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults
{
    /// <summary>
    /// The state of the diagnosis message.
    /// </summary>
    /// <remarks>Values must represent DRIVES bitmask values <see cref="ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.DiagnosisConstants"/> 
    /// used within input files. Must they be changed all files must be updated accordingly.</remarks>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public enum ResultState
    {
        /// <summary>
        /// Diagnosis message is active.
        /// </summary>
        Active,

        /// <summary>
        /// Diagnosis message is active and single.
        /// </summary>
        Single,

        /// <summary>
        /// Diagnosis message is resolved.
        /// </summary>
        Resolved,

        /// <summary>
        /// Diagnosis message is acknowledged.
        /// </summary>
        Acknowledged
    }
}
