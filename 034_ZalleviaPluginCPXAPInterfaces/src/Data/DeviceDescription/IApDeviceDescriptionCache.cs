using System;
using System.Collections.Generic;
using Zallevia.Common.Contract.IO;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription
{
    /// <summary>
    /// Interface for the DeviceDescriptionCache.
    /// </summary>
    public interface IApDeviceDescriptionCache
    {
        /// <summary>
        /// Gets all cached apDeviceDescriptions.
        /// </summary>
        /// <returns>
        /// The list of cached device descriptions.
        /// </returns>
        IReadOnlyList<IApDeviceDescription> GetAllCachedApDeviceDescriptions();

        /// <summary>
        /// Gets the cached AP device descriptions from firmware.
        /// </summary>
        /// <returns>The found AP device descriptions</returns>
        IEnumerable<IApDeviceDescription> GetCachedFirmWareApDeviceDescriptions();

        /// <summary>
        /// Tries to get the available apDeviceDescriptions by orderCode.
        /// </summary>
        /// <param name="orderCode">The orderCode.</param>
        /// <returns>If found, the corresponding apDeviceDescriptions; otherwise an empty list is returned.</returns>
        IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByOrderCode(string orderCode);

        /// <summary>
        /// Tries to get the available apDeviceDescriptions by module code.
        /// </summary>
        /// <param name="moduleCode">The module code.</param>
        /// <returns>If found, the corresponding apDeviceDescriptions; otherwise an empty list is returned.</returns>
        IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByModuleCode(uint moduleCode);

        /// <summary>
        /// Tries to get the available apDeviceDescriptions by part number.
        /// </summary>
        /// <param name="partNumber">The part number.</param>
        /// <returns>If found, the corresponding apDeviceDescriptions; otherwise an empty list is returned.</returns>
        IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByPartNumber(string partNumber);

        /// <summary>
        /// Tries to add an device description.
        /// </summary>
        /// <param name="deviceDescription">The device description.</param>
        bool TryAddDeviceDescription(IApDeviceDescription deviceDescription);

        /// <summary>
        /// Adds an device description.
        /// </summary>
        /// <param name="deviceDescriptionFile">The device description file.</param>
        /// <param name="source">The source.</param>
        /// <returns>The created device description.</returns>
        /// <exception cref="System.ArgumentNullException">deviceDescriptionFile</exception>
        IApDeviceDescription AddDeviceDescription(IFileInfo deviceDescriptionFile, FileSource source);

    }
}
