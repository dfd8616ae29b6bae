using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Provides possibility to check a range of firmwares.
    /// </summary>
    public interface IFirmwareCheckFunction : IDeviceFunction
    {
        /// <summary>
        /// Creates a new channel.
        /// <param name="mode">Firmware check mode.</param>
        /// <param name="cancelRunningChecks">Cancel running checks.</param>
        /// <param name="ct">Cancellation token.</param>
        /// <returns>New channel.</returns>
        /// </summary>
        Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct);

        /// <summary>
        /// Checks if firmware check is currently possible.
        /// </summary>
        /// <returns>True, if a check is possible, false otherwise.</returns>
        bool CanCheckFirmware(FirmwareCheckMode mode);
    }
}
