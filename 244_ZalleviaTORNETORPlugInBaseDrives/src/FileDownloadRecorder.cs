namespace Zallevia.TORNETOR.PlugInBase.Drives.DownloadRecorder
{
  using System;
  using System.Collections;
  using System.IO;

  /// <summary>
  /// A file download recorder.
  /// </summary>
  public class FileDownloadRecorder : IDownloadRecorder
  {
    /// <summary>
    /// The device family name.
    /// </summary>
    private String deviceFamilyName;

    /// <summary>
    /// The device instance name.
    /// </summary>
    private String deviceInstanceName;

    /// <summary>
    /// The firmware version.
    /// </summary>
    private String firmwareVersion;

    /// <summary>
    /// The plugin version.
    /// </summary>
    private String pluginVersion;

    /// <summary>
    /// The recorded commands.
    /// </summary>
    private ArrayList recordedCommands;

    /// <summary>
    /// Initializes a new instance of the <see cref="FileDownloadRecorder"/> class.
    /// </summary>
    public FileDownloadRecorder()
    {
      this.recordedCommands = new ArrayList();
    }

    #region Implementation of IDownloadRecorder

    /// <summary>
    /// Gets or sets the device family name.
    /// </summary>
    /// <value>
    /// The device family name.
    /// </value>
    public String DeviceFamilyName
    {
      get
      {
        return this.deviceFamilyName;
      }

      set
      {
        this.deviceFamilyName = value;
      }
    }

    /// <summary>
    /// Gets or sets the device instance name.
    /// </summary>
    /// <value>
    /// The device instance name.
    /// </value>
    public String DeviceInstanceName
    {
      get
      {
        return this.deviceInstanceName;
      }

      set
      {
        this.deviceInstanceName = value;
      }
    }

    /// <summary>
    /// Gets or sets the firmware version.
    /// </summary>
    /// <value>
    /// The firmware version.
    /// </value>
    public String FirmwareVersion
    {
      get
      {
        return this.firmwareVersion;
      }

      set
      {
        this.firmwareVersion = value;
      }
    }

    /// <summary>
    /// Gets or sets the plugin version.
    /// </summary>
    /// <value>
    /// The plugin version.
    /// </value>
    public String PluginVersion
    {
      get
      {
        return this.pluginVersion;
      }

      set
      {
        this.pluginVersion = value;
      }
    }

    /// <summary>
    /// Records the specified command.
    /// </summary>
    /// <param name="command">The command.</param>
    public void Record(String command)
    {
      this.recordedCommands.Add(command);
    }

    /// <summary>
    /// Saves the specified file name.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    public void Save(String fileName)
    {
      using (StreamWriter log = new StreamWriter(fileName, false))
      {
        DateTime current = DateTime.Now;

        log.WriteLine(String.Format("{0};{1};{2};{3};{4} {5}", this.deviceFamilyName, this.deviceInstanceName, this.firmwareVersion, this.pluginVersion, current.ToShortDateString(), current.ToShortTimeString()));
        for (Int32 index = 0; index < this.recordedCommands.Count; index++)
        {
          log.WriteLine(this.recordedCommands[index]);
        }
      }
    }

    #endregion
  }
}
