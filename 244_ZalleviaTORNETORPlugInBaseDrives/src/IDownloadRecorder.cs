namespace Zallevia.TORNETOR.PlugInBase.Drives.DownloadRecorder
{
  using System;

  /// <summary>
  /// Interface for a download recorder.
  /// </summary>
  public interface IDownloadRecorder
  {
    /// <summary>
    /// Gets or sets the device family name.
    /// </summary>
    /// <value>
    /// The device family name.
    /// </value>
    String DeviceFamilyName { get; set; }

    /// <summary>
    /// Gets or sets the device instance name.
    /// </summary>
    /// <value>
    /// The device instance name.
    /// </value>
    String DeviceInstanceName { get; set; }

    /// <summary>
    /// Gets or sets the firmware version.
    /// </summary>
    /// <value>
    /// The firmware version.
    /// </value>
    String FirmwareVersion { get; set; }

    /// <summary>
    /// Gets or sets the plugin version.
    /// </summary>
    /// <value>
    /// The plugin version.
    /// </value>
    String PluginVersion { get; set; }

    /// <summary>
    /// Records the specified command.
    /// </summary>
    /// <param name="command">
    /// The command.
    /// </param>
    void Record(String command);

    /// <summary>
    /// Saves the specified file name.
    /// </summary>
    /// <param name="fileName">
    /// Name of the file.
    /// </param>
    void Save(String fileName);
  }
}
