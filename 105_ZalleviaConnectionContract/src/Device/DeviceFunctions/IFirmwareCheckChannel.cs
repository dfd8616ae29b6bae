using System.IO;
using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Represents one firmware check channel.
    /// </summary>
    public interface IFirmwareCheckChannel
    {
        /// <summary>
        /// Checks firmware.
        /// <param name="firmware">Firmware</param>
        /// <param name="name">Name</param>
        /// <param name="ct">CancellationToken</param>
        /// <returns>Check result.</returns>
        /// </summary>
        Task<bool> CheckFirmwareAsync(Stream firmware, string name, CancellationToken ct);

        /// <summary>
        /// Dispose channel.
        /// </summary>
        Task DisposeAsync();
    }
}
