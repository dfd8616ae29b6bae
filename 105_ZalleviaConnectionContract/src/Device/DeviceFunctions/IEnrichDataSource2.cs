using System;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Indicates that a device should load missing data files from cloud or device itself.
    /// This function can block the underlying method until it is finished.
    /// </summary>
    public interface IEnrichDataSource2 : IEnrichDataSource
    {
        /// <summary>
        /// Supported number of sources the data may be loaded from.
        /// </summary>
        EnrichmentSource SupportedSources { get; }

        /// <summary>
        /// Checks for data using an enrichment source from data source and loads the missing data from given source if the needed data are be not available.
        /// </summary>
        /// <param name="ct">Cancellation Token</param>
        /// <param name="source">Allowed data source</param>
        /// <param name="suppressUserInteraction">Used for batch scanning to turn off user interaction.</param>
        Task<bool> EnrichDataSourceAsync(CancellationToken ct, EnrichmentSource source, bool suppressUserInteraction = false);

        /// <summary>
        /// Enables the check for missing enrichment files.
        /// </summary>
        Task<bool> IsEnrichmentNeededAsync();
    }

    /// <summary>
    /// Defines the source the data may be loaded from.
    /// </summary>
    [Flags]
    public enum EnrichmentSource
    {
        /// <summary>
        /// Disable enrichment.
        /// </summary>
        Default = 0,
        
        /// <summary>
        /// data is loaded from cloud.
        /// </summary>
        Cloud = 1,
        
        /// <summary>
        /// Data is loaded from device.
        /// </summary>
        Device = 2,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Local = 3,
    }
}
