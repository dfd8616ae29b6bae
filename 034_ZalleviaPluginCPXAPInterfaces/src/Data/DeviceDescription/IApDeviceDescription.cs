using Zallevia.ProductDefinition.Interfaces;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription
{
    /// <summary>
    /// Defines a device description.
    /// </summary>
    public interface IApDeviceDescription : IEquatable<IApDeviceDescription>
    {
        /// <summary>
        /// Gets the file name.
        /// </summary>
        /// <value>
        /// The file name.
        /// </value>
        string FileName { get; }

        /// <summary>
        /// Gets the orderCode.
        /// </summary>
        /// <value>
        /// The orderCode.
        /// </value>
        string DefaultOrderCode { get; }

        /// <summary>
        /// Gets the firmware version.
        /// </summary>
        /// <value>
        /// The firmware version.
        /// </value>
        string FirmwareVersion { get; }

        /// <summary>
        /// Gets the culture info.
        /// </summary>
        /// <value>
        /// The culture info.
        /// </value>
        CultureInfo Culture { get; }

        /// <summary>
        /// Gets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        string Version { get; }

        /// <summary>
        /// Gets the part number.
        /// </summary>
        /// <value>
        /// The part number.
        /// </value>
        uint PartNumber { get; }

        /// <summary>
        /// Gets the source.
        /// </summary>
        /// <value>
        /// The source.
        /// </value>
        FileSource Source { get; }

        /// <summary>
        /// Gets the raw data.
        /// </summary>
        /// <value>
        /// The raw data.
        /// </value>
        byte[] RawData { get; }

        /// <summary>
        /// Gets the supported ModuleCodes.
        /// </summary>
        /// <value>
        /// The supported ModuleCodes.
        /// </value>
        IEnumerable<uint> SupportedModuleCodes { get; }

        /// <summary>
        /// Gets the product definition.
        /// </summary>
        /// <value>
        /// The product definition.
        /// </value>
        IProductDefinition ProductDefinition { get; }
    }
}
