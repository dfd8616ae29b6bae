using System;
using System.Collections.Generic;
using System.Globalization;

using Zallevia.Common.Contract.Log;
using Zallevia.Plugin.CPX_AP.Interfaces.Data.DeviceDescription;
using Zallevia.ProductDefinition.Interfaces;

using Newtonsoft.Json;

namespace Zallevia.Plugin.CPX_AP.Data.DeviceDescription;

/// <summary>
/// Defines the <see cref="ApDeviceDescription" />
/// </summary>
public partial class ApDeviceDescription : IApDeviceDescription, IEquatable<IApDeviceDescription>
{
    /// <summary>
    /// Defines the Logger
    /// </summary>
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("ApDeviceDescription");

    /// <summary>
    /// Gets the FileName
    /// </summary>
    [JsonProperty("FileName")]
    public string FileName { get; private set; }

    /// <summary>
    /// Gets the DefaultOrderCode
    /// </summary>
    [JsonIgnore]
    public string DefaultOrderCode { get; private set; }

    /// <summary>
    /// Gets the Version
    /// </summary>
    [JsonIgnore]
    public string Version { get; private set; }

    /// <summary>
    /// Gets the FirmwareVersion
    /// </summary>
    [JsonProperty("FirmwareVersion")]
    public string FirmwareVersion { get; }

    /// <summary>
    /// Gets the PartNumber
    /// </summary>
    [JsonIgnore]
    public uint PartNumber { get; private set; }

    /// <summary>
    /// Gets the SupportedModuleCodes
    /// </summary>
    [JsonIgnore]
    public IEnumerable<uint> SupportedModuleCodes { get; private set; }

    /// <summary>
    /// Gets the Source
    /// </summary>
    [JsonProperty("FileSource")]
    public FileSource Source { get; }

    /// <summary>
    /// Gets the RawData
    /// </summary>
    [JsonProperty("RawData")]
    public byte[] RawData { get; }

    /// <summary>
    /// Gets the ProductDefinition
    /// </summary>
    [JsonIgnore]
    public IProductDefinition ProductDefinition { get; private set; }

    /// <summary>
    /// Gets the Culture
    /// </summary>
    [JsonIgnore]
    public CultureInfo Culture { get; private set; } = CultureInfo.InvariantCulture;

    /// <summary>
    /// Initializes a new instance of the <see cref="ApDeviceDescription"/> class.
    /// </summary>
    /// <param name="fileName">The fileName<see cref="string"/></param>
    /// <param name="source">The source<see cref="FileSource"/></param>
    /// <param name="rawData">The rawData<see cref="byte[]"/></param>
    /// <param name="firmwareVersion">The firmware version<see cref="string"/></param>
    public ApDeviceDescription(
        [JsonProperty("FileName")] string fileName,
        [JsonProperty("FileSource")] FileSource source,
        [JsonProperty("RawData")] byte[] rawData,
        [JsonProperty("FirmwareVersion")] string firmwareVersion = "Unknown")
    {
        this.FileName = fileName;
        this.Source = source;
        this.RawData = rawData;
        this.FirmwareVersion = firmwareVersion;

        // Runs after all four fields are set because it builds ProductDefinition and the derived
        // values from them. The cache rejects a description whose ProductDefinition is still null
        // after this call.
        this.InitializeProductDefinition();
    }

    /// <summary>
    /// The Equals
    /// </summary>
    /// <param name="other">The other<see cref="IApDeviceDescription"/></param>
    /// <returns>The <see cref="bool"/></returns>
    public bool Equals(IApDeviceDescription other)
    {
        // A null argument is never equal.
        if (other == null)
        {
            return false;
        }

        // Requires the same runtime type, so another IApDeviceDescription implementation with the
        // same values is not equal.
        if (this.GetType() != other.GetType())
        {
            return false;
        }

        // Identity is file name, culture, version and source. RawData and FirmwareVersion are not
        // compared, so two loads of one file from the same source with different contents count as
        // duplicates.
        return string.Equals(this.FileName, other.FileName)
            && object.Equals(this.Culture, other.Culture)
            && string.Equals(this.Version, other.Version)
            && this.Source == other.Source;
    }
}
