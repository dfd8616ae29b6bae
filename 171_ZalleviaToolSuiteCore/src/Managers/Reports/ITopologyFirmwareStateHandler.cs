using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.ToolSuite.Core.Managers.Reports
{
    /// <summary>
    /// Defines a state handler for topology firmware update reports. 
    /// It can be used to provide written storke or error states.
    /// </summary>
    public interface ITopologyFirmwareStateHandler
    {
        /// <summary>
        /// Gets a value indicating whether there is at least one device with an error state in the report.
        /// </summary>
        bool HasError { get; }

        /// <summary>
        /// Generates the overall conclusion of an firmware update process.
        /// </summary>
        /// <returns>An overall conclusion or an default unknown error message if an overall error occurred.</returns>
        string GetOverallConclusion();

        /// <summary>
        /// Generates the overall state of an firmware update process.
        /// </summary>
        /// <returns>Ask a written state of an update process (e.g. error or finished)</returns>
        string GetOverallState();

        /// <summary>
        /// Generates the conclusion of a firmware update process.
        /// </summary>
        /// <param name="updateInfoEntry">Defines information about firmware updates.</param>
        /// <returns>The conclusion of the update process based on the update state.</returns>
        string GetConclusion(FirmwareUpdateDeviceInformation updateInfoEntry);

        /// <summary>
        /// Gets a translated state of an update process.
        /// </summary>
        /// <param name="updateInfoEntry">Defines information about firmware updates.</param>
        /// <returns>A translated <see cref="FirmwareUpdateDeviceState" />.</returns>
        string GetState(FirmwareUpdateDeviceInformation updateInfoEntry);
    }
}
