using Zallevia.Commissioning.Common.Interfaces;

namespace Zallevia.Plugin.IOLink.Interfaces.Diagnosis
{
    /// <summary>
    /// The diagnosis manager, which notifies about events, which happen on the selected IO-Link device.
    /// </summary>
    public interface IDiagnosisManager : INeedInitialization
    {
        /// <summary>
        /// Updates the diagnosis item list.
        /// </summary>
        /// <returns>a value is true if any changes have been made.</returns>
        bool Update();

        /// <summary>
        /// Acknowledges all diagnostic messages.
        /// </summary>
        void AcknowledgeAll();
    }
}
