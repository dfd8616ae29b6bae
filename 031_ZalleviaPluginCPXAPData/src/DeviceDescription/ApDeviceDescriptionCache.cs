using System.Collections.Generic;
using System.IO;
using System.Linq;

using Zallevia.Common.Contract.IO;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.Extensions;

namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription;

/// <summary>
/// Defines the <see cref="ApDeviceDescriptionCache" />
/// </summary>
public class ApDeviceDescriptionCache : IApDeviceDescriptionCache
{
    /// <summary>
    /// Defines the _deviceDescriptions
    /// </summary>
    private readonly List<IApDeviceDescription> _deviceDescriptions = new List<IApDeviceDescription>();

    /// <summary>
    /// The TryAddDeviceDescription
    /// </summary>
    /// <param name="deviceDescription">The deviceDescription<see cref="IApDeviceDescription"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public virtual bool TryAddDeviceDescription(IApDeviceDescription deviceDescription)
    {
        // check for duplicate entries
        if (this._deviceDescriptions.Contains(deviceDescription))
        {
            // A duplicate keeps the entry already cached and drops the new one.
            return false;
        }

        // Every cached entry therefore has a ProductDefinition, though the lookups below still
        // check for null.
        if (deviceDescription.ProductDefinition == null)
        {
            return false;
        }

        this._deviceDescriptions.Add(deviceDescription);

        return true;
    }

    /// <summary>
    /// The AddDeviceDescription
    /// </summary>
    /// <param name="deviceDescriptionFile">The deviceDescriptionFile<see cref="IFileInfo"/></param>
    /// <param name="source">The source<see cref="FileSource"/></param>
    /// <returns>The <see cref="IApDeviceDescription"/></returns>
    public IApDeviceDescription AddDeviceDescription(IFileInfo deviceDescriptionFile, FileSource source)
    {
        // The whole file is read into memory before parsing, and the stream is closed before the
        // description is built.
        byte[] fileData;
        using (var stream = deviceDescriptionFile.OpenRead())
        {
            using var memoryStream = new MemoryStream();
            stream.CopyTo(memoryStream);
            fileData = memoryStream.ToArray();
        }

        // FirmwareVersion is "Unknown" for files read here.
        var deviceDescription = new ApDeviceDescription(deviceDescriptionFile.Name, source, fileData, "Unknown");

        if (this.TryAddDeviceDescription(deviceDescription))
        {
            return deviceDescription;
        }
        else
        {
            // Null means the description was a duplicate or had no ProductDefinition. Exceptions
            // from reading or parsing the file are not caught here.
            return null;
        }
    }

    /// <summary>
    /// The GetAllCachedApDeviceDescriptions
    /// </summary>
    /// <returns>The <see cref="IReadOnlyList{IApDeviceDescription}"/></returns>
    public IReadOnlyList<IApDeviceDescription> GetAllCachedApDeviceDescriptions()
    {
        // Returns the live list, not a copy; a later add can break a caller who is enumerating it.
        return this._deviceDescriptions;
    }

    public IEnumerable<IApDeviceDescription> GetCachedFirmWareApDeviceDescriptions()
    {
        // Deferred query: it filters the list at the time it is enumerated, not when it is called.
        return this.GetAllCachedApDeviceDescriptions().Where(r => r.Source == FileSource.Firmware);
    }

    /// <summary>
    /// The GetApDeviceDescriptionsByOrderCode
    /// </summary>
    /// <param name="orderCode">The orderCode<see cref="string"/></param>
    /// <returns>The <see cref="IEnumerable{IApDeviceDescription}"/></returns>
    public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByOrderCode(string orderCode)
    {
        // Deferred and ordinal: no match yields an empty sequence, and several descriptions can
        // match the same order code.
        return this._deviceDescriptions.Where(d => d.ProductDefinition != null && d.ProductDefinition.GetSupportedOrderCodes().Contains(orderCode));
    }

    /// <summary>
    /// The GetApDeviceDescriptionsByPartNumber
    /// </summary>
    /// <param name="partNumber">The partNumber<see cref="string"/></param>
    /// <returns>The <see cref="IEnumerable{IApDeviceDescription}"/></returns>
    public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByPartNumber(string partNumber)
    {
        // The part number is compared as a string against GetSupportedPartNumbers, although
        // ApDeviceDescription exposes PartNumber as uint.
        return this._deviceDescriptions.Where(d => d.ProductDefinition != null && d.ProductDefinition.GetSupportedPartNumbers().Contains(partNumber));
    }

    /// <summary>
    /// The GetApDeviceDescriptionsByModuleCode
    /// </summary>
    /// <param name="moduleCode">The moduleCode<see cref="uint"/></param>
    /// <returns>The <see cref="IEnumerable{IApDeviceDescription}"/></returns>
    public IEnumerable<IApDeviceDescription> GetApDeviceDescriptionsByModuleCode(uint moduleCode)
    {
        return this._deviceDescriptions.Where(d => d.ProductDefinition != null && d.ProductDefinition.GetSupportedModuleCodes().Contains(moduleCode));
    }
}
