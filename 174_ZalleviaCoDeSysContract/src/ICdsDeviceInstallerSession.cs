using Zallevia.Common.Contract;
using Zallevia.CoDeSys.Contract.Parameter;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Enables the (silent) installation of device descriptions
    /// </summary>
    public interface ICdsDeviceInstallerSession : System.IDisposable
    {
        /// <summary>
        /// Installs the device descriptions to the target system.
        /// </summary>
        /// <param name="deviceDescriptionFile">The device description file.</param>
        /// <param name="ct">Optional cancellation token</param>
        /// <returns>DeviceIdentifications of the installed device descriptions</returns>
        System.Threading.Tasks.Task<IResult<DeviceIdentification[]>> InstallAsync(
            Common.Contract.IO.IFileInfo deviceDescriptionFile,
            System.Threading.CancellationToken ct = default(System.Threading.CancellationToken));

        /// <summary>
        /// Installs the device descriptions to the target system.
        /// </summary>
        /// <param name="deviceDescriptionFile">The device description file.</param>
        /// <param name="deviceDescriptionConverterId">Id of the device description converter.</param>
        /// <param name="ct">Optional cancellation token</param>
        /// <returns>DeviceIdentifications of the installed device descriptions</returns>
        System.Threading.Tasks.Task<IResult<DeviceIdentification[]>> InstallAsync(
            Common.Contract.IO.IFileInfo deviceDescriptionFile,
            System.Guid deviceDescriptionConverterId,
            System.Threading.CancellationToken ct = default(System.Threading.CancellationToken));
    }
}
