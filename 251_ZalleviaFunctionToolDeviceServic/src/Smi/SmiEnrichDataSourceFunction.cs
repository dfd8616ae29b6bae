/*
 * Lets the host fetch and install, from the IO-Link repository, the description of an IO-Link
 * device that had none. IsEnrichmentNeededAsync and EnrichDataSourceAsync share a repository
 * looked up on first use, and both build the same identification from the device's vendor and
 * device ids. After installing, the order code of the matching catalog item becomes the device's
 * Name and Type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Common.Contract.Log;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.FunctionTool.DeviceServices.Smi;

/// <summary>
/// Represents the function to install the device description of an IO-Link device
/// </summary>
public class SmiEnrichDataSourceFunction : SmiFunction, IEnrichDataSource2
{
    private static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger(nameof(SmiEnrichDataSourceFunction));
    private readonly IOLinkDevice _device;
    /// <summary>
    /// Kept once a lookup succeeds. While it is null, each call looks the repository up again.
    /// </summary>
    private IDeviceRepository _deviceRepository;

    /// <summary>
    /// Creates a new instance of <see cref="SmiEnrichDataSourceFunction"/>
    /// </summary>
    public SmiEnrichDataSourceFunction(IOLinkDevice device, string gatewayAddress, string ioMasterAddress) : base(
        gatewayAddress, ioMasterAddress)
    {
        // Fixed function name set on every instance.
        Name = "DownloadDeviceInfo";
        CanExecute = true;
        _device = device;
    }

    /// <inheritdoc />
    public KeyValuePair<string, string>[] Headers { get; set; }

    /// <inheritdoc />
    public event EventHandler CanExecuteChanged;

    /// <inheritdoc />
    public bool CanExecute { get; }

    /// <inheritdoc />
    public string Name { get; }

    /// <inheritdoc />
    public EnrichmentSource SupportedSources { get; } = EnrichmentSource.Cloud;

    /// <inheritdoc />
    public Task<bool> EnrichDataSourceAsync(CancellationToken ct, EnrichmentSource source,
        bool suppressUserInteraction = false)
    {
        // Only the cloud source (the IO-Link repository) is handled; any other source completes with false without
        // doing anything.
        return source == EnrichmentSource.Cloud
            ? EnrichDataSourceAsync(ct, suppressUserInteraction)
            : Task.FromResult(false);
    }

    /// <inheritdoc />
    public async Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction = false)
    {
        try
        {
            // Reuses the repository already found, if any, so repeated calls do not look it up
            // again.
            _deviceRepository ??= await RepositoryHelper.GetRepositoryAsync(IOLinkDevice.RepositoryName);
            if (_deviceRepository == null)
            {
                Logger.Warn(Resources.DeviceServices_IOLExtensionNotFound);
                return false;
            }

            // This key has no product part, unlike the DeviceIdentification entry that
            // IOLinkDevice stores.
            var deviceIdentification = GetDeviceIdentification();
            // Only repositories implementing IDeviceRepository2 receive suppressUserInteraction.
            if (_deviceRepository is IDeviceRepository2 repository2)
            {
                await repository2.InstallDeviceIfNotExistsAsync(deviceIdentification, ct, null, suppressUserInteraction);
            }
            else
            {
                await _deviceRepository.InstallDeviceIfNotExistsAsync(deviceIdentification, ct, null);
            }

            // If no node exists even after the install call, the method returns false.
            var descriptionNode = _deviceRepository.GetNode(deviceIdentification);
            if (descriptionNode is not null)
            {
                // Uses the same selection as IOLinkDevice: the newest description first, then the
                // first part number equal to the device's product id.
                var catalogItem = descriptionNode.DeviceDescriptions.Items
                    .OrderByDescending(dd => dd.ReleaseDate).SelectMany(dd => dd.CatalogItems.Safe())
                    .FirstOrDefault(catalogItem => catalogItem.MainEngineeringComponent?.Product?.PartNumber?.Equals(_device.ProductId) == true);
                // Only Name and Type of the device change here.
                _device.Name = _device.Type = catalogItem?.MainEngineeringComponent.Product.OrderCode ?? descriptionNode.Name.Text.UIValue ?? Resources.DeviceServices_Unknown;
                return true;
            }
        }
        catch (Exception e)
        {
            // Any failure in the lookup, install or selection is logged and reported as false.
            Logger.Error(e.Message, e);
        }

        return false;
    }

    /// <inheritdoc />
    public bool IsRescanNeeded { get; } = true;

    /// <inheritdoc />
    public async Task<bool> IsEnrichmentNeededAsync()
    {
        _deviceRepository ??= await RepositoryHelper.GetRepositoryAsync(IOLinkDevice.RepositoryName);
        if (_deviceRepository == null)
        {
            return false;
        }

        var di = GetDeviceIdentification();
        // Enrichment is needed only when the repository exists but holds no node for this device.
        return _deviceRepository.GetNode(di) == null;
    }

    /// <summary>
    /// Vendor "310" and device "1234" give "0136_000004D2".
    /// </summary>
    private DeviceIdentification GetDeviceIdentification()
    {
        var vendorId = int.Parse(_device.VendorId);
        var deviceId = int.Parse(_device.DeviceId);
        var deviceIdentification = new DeviceIdentification("IOLinkDevice", $"{vendorId:X4}_{deviceId:X8}", string.Empty);
        return deviceIdentification;
    }
}
