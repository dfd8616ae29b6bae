using Zallevia.Common.Contract.IO;

namespace Zallevia.ComponentData.Contract.Device {
  /// <summary>
  /// A service to get the root directory of all device repositories.
  /// </summary>
  public interface IDeviceRepositoryRootService {
    /// <summary>
    /// Gets a root directory by repository name. The directory will be created if it does not exist.
    /// </summary>
    /// <param name="repositoryName">Name of the repository.</param> 
    IDirectoryInfo GetRootDirectory(string repositoryName);
  }
}
