/*
 * Gives one API over a device's enrichment function, whether it implements only IEnrichDataSource
 * or also IEnrichDataSource2. The newer interface is detected once by a cast in the constructor.
 * Calls go to it when present; otherwise they fall back to the older interface, which is treated
 * as device-only and always needing enrichment.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.Model.Functions
{
    public class EnrichDataSourceFunction<TDevice> where TDevice : class, IDevice
    {
        private readonly IEnrichDataSource _enrich;
        private readonly IEnrichDataSource2 _enrich2;

        /// <summary>
        /// Returns null when the device has no IEnrichDataSource, so a wrapper always holds a
        /// non-null _enrich.
        /// </summary>
        public static EnrichDataSourceFunction<TDevice>? FromDevice(TDevice device)
        {
            var enrich = device.GetDeviceFunction<IEnrichDataSource>();
            return enrich == null ? null : new EnrichDataSourceFunction<TDevice>(device, enrich);
        }

        public static IReadOnlyList<EnrichDataSourceFunction<TDevice>> FromDevices(IEnumerable<TDevice> devices)
            => devices.Select(FromDevice).Where(f => f != null).ToList()!;

        private EnrichDataSourceFunction(TDevice device, IEnrichDataSource enrich)
        {
            Device = device;
            _enrich = enrich;
            // Null when the function implements only the older interface; every member below
            // branches on this.
            _enrich2 = enrich as IEnrichDataSource2;
        }

        public TDevice Device { get; }

        public bool IsRescanNeeded => _enrich.IsRescanNeeded;

        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, EnrichmentSource source, bool suppressUserInteraction = false) =>
            _enrich2 == null
                // if there is no enrich2 it means, that it is enrich 1 and only supports device channel, which is not checked until here.
                ? _enrich.EnrichDataSourceAsync(ct, suppressUserInteraction)
                : _enrich2.EnrichDataSourceAsync(ct, source, suppressUserInteraction);
        
        /// <summary>
        /// Without the newer interface there is no way to ask, so enrichment is always reported as
        /// needed.
        /// </summary>
        public Task<bool> IsEnrichmentNeededAsync() =>
            _enrich2 == null
                ? Task.FromResult(true)
                : _enrich2.IsEnrichmentNeededAsync();

        /// <summary>
        /// The older interface falls back to Device as its only source, matching the choice made in
        /// EnrichDataSourceAsync.
        /// </summary>
        public EnrichmentSource SupportedSources => _enrich2?.SupportedSources ?? EnrichmentSource.Device;
    }
}
