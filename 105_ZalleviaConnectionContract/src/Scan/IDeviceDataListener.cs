using System;

namespace Zallevia.Connection.Contract.Scan
{
    /// <summary>
    /// Listens for device data.
    /// </summary>
    public interface IDeviceDataListener
    {
        /// <summary>
        /// Starts listening.
        /// </summary>
        void Start();

        /// <summary>
        /// Stops listening.
        /// </summary>
        void Stop();

        /// <summary>
        /// Gets or sets the mac filter.
        /// </summary>
        byte?[] MacFilter { get; set; }

        /// <summary>
        /// Occurs when device data was received.
        /// </summary>
        event EventHandler<DeviceEventArgs> DeviceDataReceived;
    }
}
