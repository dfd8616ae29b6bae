using System;
using System.Threading.Tasks;
using Zallevia.Plugin.Contract.Annotations;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device
{
    /// <summary>
    /// Manages and holds all devices
    /// </summary>
    [Service("IDeviceFactoryServiceV1")]
    public interface IDeviceFactoryService : IDisposable
    {
        /// <summary>
        /// Creates a device with a connectionstring.\n
        /// Throws an InvalidOperationException in case the plugin does not support the passed connection string type.
        /// </summary>
        /// <param name="componentId">Id of component</param>
        /// <param name="connectionString">ConnectionString</param>
        /// <returns>IDevice</returns>
        Task<IDevice> CreateDeviceAsync(Guid componentId, ConnectionString connectionString);
    }
}
