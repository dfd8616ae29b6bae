using System;
using System.Collections.Generic;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Instance that provides a device repository for CDS.
    /// </summary>
    /// <remarks>
    /// This interface will be removed, use instead <see cref="ICdsDeviceRepository3"/>
    /// </remarks>
    public interface ICdsDeviceRepository : IBaseObject
    {
        /// <summary>
        /// Gets the device descriptions.
        /// </summary>
        /// <param name="orderByNameAndVersion">if set to <c>true</c> [order by name and version].</param>
        /// <param name="filterType">Type of the filter. If null no type filter is set</param>
        /// <param name="filterId">The filter identifier. If null no id filter is set</param>
        /// <param name="filterVersion">The filter version. If null no version filter is set</param>
        IEnumerable<ICdsDeviceDescription> GetAllDevices(bool orderByNameAndVersion,
            int? filterType = null,
            string filterId = null,
            string filterVersion = null);

        /// <summary>
        /// Returns the fully parsed device description for a given identification
        /// </summary>
        /// <param name="id">The device.</param>
        /// <returns>device description</returns>
        ICdsDeviceDescription GetDeviceDescription(DeviceIdentification id);

        /// <summary>
        /// Gets the device information from the device descriptions.
        /// </summary>
        /// <param name="id">The device.</param>
        /// <returns>device information</returns>
        DeviceInfo GetDeviceInfo(DeviceIdentification id);
    }
}
