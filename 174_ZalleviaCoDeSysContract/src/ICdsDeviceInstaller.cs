using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Enables the (silent) installation of device descriptions
    /// </summary>
    public interface ICdsDeviceInstaller
    {
        /// <summary>
        /// Creates a install session.
        /// </summary>
        /// <param name="installProgress">Optional install progress callback.</param>
        ICdsDeviceInstallerSession CreateSession(System.Action<CdsDeviceInstallerProgress> installProgress = null);
    }
}
