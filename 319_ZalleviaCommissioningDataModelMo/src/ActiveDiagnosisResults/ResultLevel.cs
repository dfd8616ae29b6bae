using System.Diagnostics.CodeAnalysis;

namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ActiveDiagnosisResults
{
    /// <summary>
    /// The result level.
    /// </summary>
    /// <remarks>Values must represent DRIVES bitmask values <see cref="ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition.DiagnosisConstants"/> 
    /// used within input files. Must they be changed all files must be updated accordingly.</remarks>
    [SuppressMessage("Usage", "DM0001:Interfaces and components are untested", Justification = "Reviewed. Suppression is OK here.")]
    public enum ResultLevel
    {
        /// <summary>
        /// Information
        /// </summary>
        Information,

        /// <summary>
        /// Warning
        /// </summary>
        Warning,

        /// <summary>
        /// Error
        /// </summary>
        Error
    }
}
