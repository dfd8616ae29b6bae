namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.Factories
{
    /// <summary>
    /// Interface of the codeysys device identification factory.
    /// </summary>
    public interface ICodesysDeviceIdentificationFactory
    {
        /// <summary>
        /// Create a device identification string for a given module code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="version">The version of the device.</param>
        /// <returns>The parameter set formed codesys device identification string.</returns>
        string CreateApDeviceIdentification(uint moduleCode, string version = null);

        /// <summary>
        /// Creates ap ether CAT module device identification for a given module code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <param name="type">The type of the device.</param>
        /// <param name="id">The product code of the device in raw hex format.</param>
        void CreateApEtherCatModuleDeviceIdentification(uint moduleCode, out int type, out string id);

        /// <summary>
        /// Gets the parameter set formatted codesys device identification.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="id">The identifier.</param>
        /// <param name="version">The version.</param>
        /// <returns>The parameter set formed codesys device identification string.</returns>
        string GetParameterSetFormattedCodesysDeviceIdentification(int type, string id, string version = null);
    }
}
