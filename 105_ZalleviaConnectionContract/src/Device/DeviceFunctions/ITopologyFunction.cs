using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// This device function provides possibility to read the
    /// underlying network device topology beginning from
    /// the current device. It builds a tree with nodes marked by its
    /// connection string and names.
    /// 
    /// This device function function is required by the scanning tool to recognize the whole topology.
    /// </summary>
    public interface ITopologyFunction : IDeviceFunction
    {
        /// <summary>
        /// Get the topology asynchronously
        /// </summary>
        /// <typeparam name="T">Type of topology.</typeparam>
        Task<T> GetTopologyAsync<T>();

        /// <summary>
        /// Gets all supported topology types
        /// </summary>
        string[] GetSupportedTopologyTypes();
    }
}
