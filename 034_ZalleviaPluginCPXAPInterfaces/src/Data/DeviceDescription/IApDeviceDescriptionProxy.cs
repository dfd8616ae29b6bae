using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription
{
    /// <summary>
    /// Interface for the <see cref="IApDeviceDescriptionProxy"/> class. The proxy provides the process data and configuration
    /// that is stored in the device description file.
    /// </summary>
    public interface IApDeviceDescriptionProxy
    {
        /// <summary>
        /// Tries to get the available apDeviceDescriptions by module code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <returns>If found, the corresponding apDeviceDescriptions; otherwise an empty list is returned.</returns>
        IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByModuleCode(uint moduleCode);

        /// <summary>
        /// Tries to get the available ApDeviceDescriptions by OrderCode.
        /// </summary>
        /// <param name="orderCode">The OrderCode.</param>
        /// <returns>If found, the corresponding ApDeviceDescriptions; otherwise an empty list is returned.</returns>
        IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByOrderCode(string orderCode);

        /// <summary>
        /// Gets the cached ApDeviceDescriptions from firmware.
        /// </summary>
        IEnumerable<IApDeviceDescription> GetFirmWareApDeviceDescriptions();

        /// <summary>
        /// Gets an ApDeviceDescription from firmware for a given orderCode
        /// </summary>
        /// <param name="orderCode">The orderCode</param>
        /// <param name="firmwareVersion">The firmware version</param>
        /// <param name="fallBack">If true, there shall be a fallBack to language, default culture or something else in case of missing data</param>
        /// <returns>The found ApDeviceDescription; Else null.</returns>
        IApDeviceDescription GetFirmWareApDeviceDescription(string orderCode, string firmwareVersion, bool fallBack);

        /// <summary>
        /// Gets the latest ApDeviceDescription by module code and culture.
        /// </summary>
        /// <param name="moduleCode">The moduleCode to look for.</param>
        /// <param name="requestedCulture">The culture the device description should afford.</param>
        /// <param name="fallBack">If true, there shall be a fallBack to language, default culture or something else in case of missing data</param>
        /// <param name="fallBackPartNumber">PartNumber used as fallBack if resolution of module code is only available in default partnumber the default part number can be supplied</param>
        /// <returns>
        /// The found ApDeviceDescription; Else null.
        /// </returns>
        IApDeviceDescription GetLatestApDeviceDescriptionForCulture(uint moduleCode, CultureInfo requestedCulture, bool fallBack = true, string fallBackPartNumber = null);

        /// <summary>
        /// Gets the latest ApDeviceDescription by OrderCode and culture.
        /// </summary>
        /// <param name="orderCode">The order code to look for.</param>
        /// <param name="requestedCulture">The culture the device description should afford.</param>
        /// <param name="fallBack">If true, there shall be a fallBack to language, default culture or something else in case of missing data</param>
        /// <returns>
        /// The found ApDeviceDescription; Else null.
        /// </returns>
        IApDeviceDescription GetLatestApDeviceDescriptionForCulture(string orderCode, CultureInfo requestedCulture, bool fallBack = true);

        /// <summary>
        /// Gets the all apDeviceDescriptions by culture.
        /// </summary>
        /// <param name="requestedCulture">The culture the device description should afford.</param>
        /// <param name="fallBack">If true, there shall be a fallBack to language, default culture or something else in case of missing data</param>
        /// <param name="pullAll">If pull all.</param>
        /// <returns>The found apDeviceDescriptions; Else an empty list.</returns>
        IEnumerable<IApDeviceDescription> GetAllLatestApDeviceDescriptionsForCulture(CultureInfo requestedCulture, bool pullAll, bool fallBack);

        /// <summary>Perform a caching of an apDeviceDescription which was not available before.</summary>
        /// <param name="apDeviceDescription">The apDeviceDescription.</param>
        void CacheDeviceDescriptionFromExternal(IApDeviceDescription apDeviceDescription);
    }
}
