using System.Threading;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Indicates that a device should load missing data files from cloud or device itself.
    /// This function can block the underlying method until it is finished.
    /// </summary>
    /// <remarks>Please use <see cref="IEnrichDataSource2"/></remarks>
    public interface IEnrichDataSource : IDeviceFunction
    {
        /// <summary>
        /// Checks for data in data source and loads the missing data from cloud if the needed data are be not available.
        /// <param name="ct">Cancellation Token</param>
        /// <param name="suppressUserInteraction">Used for batch scanning to turn off user interaction.</param>
        /// </summary>
        Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction = false);

        /// <summary>
        /// Indicates that data source will need to be rescanned to show new data.
        /// </summary>
        bool IsRescanNeeded { get; }
    }
}
