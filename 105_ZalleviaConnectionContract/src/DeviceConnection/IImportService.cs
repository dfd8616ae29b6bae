using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    /// <summary>
    /// Service to import devices.
    /// Needs to be implemented by services which provide devices which can be imported.
    /// </summary>
    public interface IImportService
    {
        /// <summary>
        /// Import device with given connection string.
        /// </summary>
        /// <param name="connectionString">Connection string</param>
        /// <param name="cancellationTokenSource">Cancellation token source</param>
        /// <returns>Device</returns>
        Task<IDevice> ImportAsync(ConnectionString connectionString, CancellationTokenSource cancellationTokenSource);
    }
}
