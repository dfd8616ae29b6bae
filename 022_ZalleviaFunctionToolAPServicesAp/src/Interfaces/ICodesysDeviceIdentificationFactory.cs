namespace Zallevia.FunctionTool.APServices.ApddHandling.Interfaces
{
    public interface ICodesysDeviceIdentificationFactory
    {
        /// <summary>
        /// Creates the device identification of an AP master or slave.
        /// </summary>
        /// <param name="moduleCode">The module code of the AP device.</param>
        /// <param name="version">The version of the AP device (optional).</param>
        /// <returns>The device identification.</returns>
        string CreateApDeviceIdentification(uint moduleCode, string version = null);

        /// <summary>
        /// Creates the EtherCAT device identification of an AP master or AP slave.
        /// </summary>
        /// <param name="moduleCode">The module code of the AP device.</param>
        /// <param name="type">The device type, which may be AP master or AP slave.</param>
        /// <param name="id">The ID of the device identification.</param>
        void CreateApEtherCatModuleDeviceIdentification(uint moduleCode, out int type, out string id);

        /// <summary>
        /// Formats an identification from a type and an id, such as those from
        /// CreateApEtherCatModuleDeviceIdentification; the version is optional.
        /// </summary>
        string GetParameterSetFormattedCodesysDeviceIdentification(int type, string id, string version = null);
    }
}
