using Zallevia.Common.Contract;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Instance
{
    /// <summary>
    /// Interface for providing diagnosis data on an instance.
    /// </summary>
    public interface IDiagnosisData
    {
        /// <summary>
        /// Gets the error id
        /// </summary>
        string Id { get; }

        /// <summary>
        /// Gets the error code name
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the error code description to be shown in the plugin
        /// </summary>
        LocalizedString Description { get; }

        /// <summary>
        /// Gets the severity for the error code
        /// i.e.:
        /// E_ERROR,
        /// E_WARNING,
        /// E_NOTICE
        /// </summary>
        string Severity { get; }
    }
}
