using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.IO;

namespace Zallevia.ComponentData.Contract.Device
{
  /// <summary>
  /// Service to access the data of a device repository
  /// </summary>
  public interface IDeviceRepository
  {
    /// <summary>
    /// Gets the name of the repository.
    /// </summary>
    /// <value>The name.</value>
    string Name { get; }

    /// <summary>
    /// Gets the identifier.
    /// </summary>
    /// <value>The identifier.</value>
    string Identifier { get; }

    /// <summary>
    /// Gets the file filter.
    /// </summary>
    /// <value>The file filter.</value>
    LocalizedString FileFilter { get; }

    /// <summary>
    /// Gets the device description nodes of this repository. The node ids are the ones accepted by
    /// GetNode(Guid) and GetDeviceDescription(Guid), and they key the events of EventHost.
    /// </summary>
    IDeviceDescriptionNodeList DeviceDescriptionNodes { get; }

    /// <summary>
    /// Searches for device descriptions
    /// </summary>
    /// <param name="searchText">The search text.</param>
    /// <param name="resultHandler">The callback to get the found items.</param>
    /// <returns></returns>
    Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken);

    /// <summary>
    /// Searches for devices which are already installed.
    /// </summary>
    /// <param name="searchText">The search text.</param>
    /// <param name="ct">The cancellation token.</param>
    Task SearchForDevicesAsync(string searchText, CancellationToken ct);

    /// <summary>
    /// Raises an updated event if the search finds devices, which are installed in this version.
    /// </summary>
    Task SearchForUpdatesAsync(CancellationToken ct);

    /// <summary>
    /// Raises an updated event if the search finds devices, which are installed in this version.
    /// </summary>
    Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications);

    /// <summary>
    /// Installs a device from a file.
    /// </summary>
    Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress);

    /// <summary>
    /// Installs a device from a directory.
    /// </summary>
    Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress);

    /// <summary>
    /// Installs the identified device if it is not installed yet.
    /// </summary>
    Task InstallDeviceIfNotExistsAsync( DeviceIdentification deviceIdentification,  CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress);

    /// <summary>
    /// Gets files attached to devices
    /// </summary>
    IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId);

    /// <summary>
    /// Gets a device description node that match the id <paramref name="id"/>. Returns null if nothing matches.
    /// </summary>
    IDeviceDescriptionNode GetNode(Guid id);

    /// <summary>
    /// Gets a device description node that match the specified <paramref name="deviceId"/>. Returns null if nothing matches.
    /// </summary>
    IDeviceDescriptionNode GetNode( DeviceIdentification deviceId);

    /// <summary>
    /// Gets a device description node that match the specified <paramref name="searchCriteria"/>. Returns null if nothing matches.
    /// </summary>
    IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria);

    /// <summary>
    /// Gets a device description that match the specified id <paramref name="id"/>. Returns null if <paramref name="id"/> does not represent a device.
    /// </summary>
    IDeviceDescription GetDeviceDescription(Guid id);

    /// <summary>
    /// Gets a device description that match the specified <paramref name="deviceId"/>. Returns null if <paramref name="deviceId"/> does not represent a device.
    /// </summary>
    IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId);

    /// <summary>
    /// Gets a small representing image for a device repository
    /// </summary>
    /// <returns>An array containing the image content</returns>
    byte[] GetSmallImage();

    /// <summary>
    /// Gets a large representing image for a device repository
    /// </summary>
    /// <returns>An array containing the image content</returns>
    byte[] GetLargeImage();

    /// <summary>
    /// Gets the event host.
    /// </summary>
    /// <value>The event host.</value>
    IDeviceRepositoryEventHost EventHost { get; }
    /// <summary>
    /// Gets the provider of catalog items for this repository. It sits beside the images, so that a
    /// tool can present the repository without loading its full node list.
    /// </summary>
    ICatalogItemProvider CatalogItemProvider { get; }

  }
}
