using System;
using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Online manager with an init signal. Check IsInitialized or wait for InitCompleted before
    /// calling. GetDeviceConnectionStatus returns null for an unknown device.
    /// </summary>
    public interface ICdsOnlineManager2 : ICdsOnlineManager
    {
        /// <summary>
        /// Occurs when the init is completed
        /// </summary>
        IEventSource<ICdsOnlineManager, bool> InitCompleted { get; }

        /// <summary>
        /// Whether Online Manager has completed initialisation
        /// </summary>
        bool IsInitialized { get; }

        /// <summary>
        /// Get online host object for given device guid.
        /// </summary>
        /// <param name="objectGuid">The device guid.</param>
        /// <returns>Found online device host or null</returns>
        ICdsOnlineDeviceHost GetDeviceConnectionStatus(Guid objectGuid);
    }
}
