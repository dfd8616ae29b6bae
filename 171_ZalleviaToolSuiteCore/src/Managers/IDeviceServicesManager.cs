namespace Zallevia.ToolSuite.Core.Managers
{
    using Zallevia.Connection.Contract.Device;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Provides access to <see cref="IDeviceAppService"/>s.
    /// </summary>
    public interface IDeviceServicesManager
    {
        /// <summary>
        /// Run a network scan for available devices.
        /// </summary>
        /// <param name="deviceFoundHandler">Callback for found devices.</param>
        /// <param name="cancelLastScan">Cancels last scan.</param>
        /// <param name="canBeCancelled">If <see langword="true"/> scan can be cancelled, otherwise not.</param>
        /// <returns>Scan result.</returns>
        Task<IEnumerable<IDevice>> ScanAsync(Action<IDevice> deviceFoundHandler = null, bool cancelLastScan = false, bool canBeCancelled = true);
    }
}
