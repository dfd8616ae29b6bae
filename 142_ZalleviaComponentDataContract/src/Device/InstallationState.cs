namespace Zallevia.ComponentData.Contract.Device {
  /// <summary>
  /// Describes relative differences between two versions from a device.
  /// </summary>
  public enum InstallationState {
    /// <summary>
    /// The actual installed version is the latest local version.
    /// </summary>
    Local = 0,
    /// <summary>
    /// The actual installed version is an update version.
    /// </summary>
    Update = 1,
    /// <summary>
    /// The actual installed version is an remote version.
    /// </summary>
    Remote = 2,
    // Chosen because no file names their values: after the values above.
    /// <summary>
    /// Some, but not the newest, versions are installed.
    /// </summary>
    PartiallyInstalled = 3,
    /// <summary>
    /// The state is not known yet.
    /// </summary>
    Undefined = 4
  }
}
