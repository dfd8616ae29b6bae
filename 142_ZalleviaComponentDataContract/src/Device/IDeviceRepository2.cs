namespace Zallevia.ComponentData.Contract.Device {
  using System.Threading;
  using System.Threading.Tasks;
  using Zallevia.Common.Contract;
  using Zallevia.Common.Contract.IO;

  /// <summary>
  /// Service to access the data of a device repository
  /// </summary>
  public interface IDeviceRepository2 : IDeviceRepository {
    /// <summary>
    /// Gets text that tells the user how to use this repository. It is plain text, not a
    /// LocalizedString like FileFilter.
    /// </summary>
    string RepositoryUsageInformation { get; }

    /// <summary>
    /// Gets the text to show when the repository holds no devices.
    /// </summary>
    string EmptyRepositoryInformation { get; }

    /// <summary>
    /// Installs the identified device if it is not installed yet.
    /// </summary>
    Task InstallDeviceIfNotExistsAsync(
      DeviceIdentification deviceIdentification,
      CancellationToken cancellationToken,
      IAsyncProgress<DeviceProgress> progress,
      bool suppressUserInteraction);

    /// <summary>
    /// Searches by device identification rather than by free text. Found items are reported to the
    /// handler as they are found, as with the text search in IDeviceRepository.
    /// </summary>
    Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct);

    /// <summary>
    /// Installs from a file when the caller has already chosen which device in that file it wants.
    /// The base overload in IDeviceRepository has no such selection.
    /// </summary>
    Task InstallDeviceFromFileAsync(IFileInfo fileInfo, DeviceIdentification selectedDevice, CancellationToken ct, IAsyncProgress<DeviceProgress> progress);
  }
}
