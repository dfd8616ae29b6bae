using System;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Simple topology extracted from <see cref="ITopologyFunction"/>
    /// to provide a synchronous and generic way to get informations.
    /// </summary>
    public interface ITopology
    {
        /// <summary>
        /// Gets a device from the device id.
        /// </summary>
        /// <param name="id">Device id</param>
        /// <returns>Device</returns>
        IDevice GetDeviceFromId(Guid id);

        /// <summary>
        /// Gets all topology devices.
        /// </summary>
        /// <returns>Array of topology devices</returns>
        ITopologyDevice[] GetTopologyDevices();

        /// <summary>
        /// Gets current topology of specified type.        
        /// </summary>
        /// <typeparam name="T">Type of topology.</typeparam>
        T GetTopology<T>();
    }

    /// <summary>
    /// Topology device
    /// </summary>
    public interface ITopologyDevice
    {
        /// <summary>
        /// Gets the component id
        /// </summary>
        Guid ComponentId { get; }

        /// <summary>
        /// Gets the device
        /// </summary>
        IDevice Device { get; }
    }
}
