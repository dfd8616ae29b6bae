using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract.Device {
  /// <summary>
  /// Main service to access the installed device repositories.
  /// </summary>
  public interface IDeviceRepositoryService {
    /// <summary>
    /// Gets all currently installed device repositories 
    /// </summary>
    IEnumerable<IDeviceRepository> DeviceRepositories { get; }

    /// <summary>
    /// Gets a repository by identifier without loading the complete repository List
    /// </summary>
    /// <param name="identifier">The reps. identifier</param>
    IDeviceRepository GetRepository(string identifier);
  }
}
