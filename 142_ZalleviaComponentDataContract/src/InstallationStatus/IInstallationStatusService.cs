using System.Threading.Tasks;

namespace Zallevia.ComponentData.Contract.InstallationStatus {
  /// <summary>
  /// A service to access the status of the installed system.
  /// </summary>
  public interface IInstallationStatusService {
    /// <summary>
    /// Gets status of the installed system of PROST.
    /// </summary>
    Task<Zallevia.ComponentData.Contract.InstallationStatus.InstallationStatus> GetInstallationStatusAsync();
  }
}
