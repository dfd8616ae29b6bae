using Zallevia.Common.Contract;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Online connection state of one device object. ConnectionStateChanged carries the new state;
    /// GetConnectionState polls the same value.
    /// </summary>
    public interface ICdsOnlineDeviceHost
    {
        /// <summary>
        /// Connection State changed event
        /// </summary>
        IEventSource<ICdsOnlineDeviceHost, CdsOnlineDeviceConnectionState> ConnectionStateChanged { get; }

        /// <summary>
        /// Gets the object GUID.
        /// </summary>
        System.Guid ObjectGuid { get; }

        /// <summary>
        /// Gets the connection state.
        /// </summary>
        /// <returns>Connection state</returns>
        CdsOnlineDeviceConnectionState GetConnectionState();
    }
}
