using System.IO;
using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Device function for general data loading purposes on right open channels.
    /// A Convenience data loading tools must implement this interface to be able
    /// to automatically take part of channel opening and closing.
    /// </summary>
    public interface IDataLoader : IDeviceFunction
    {
        /// <summary>
        /// Name of the loaded data resource.
        /// </summary>
        string DataName { get; }

        /// <summary>
        /// Provides a flag for checking the state of loaded data.
        /// </summary>
        bool IsDataLoaded { get; }

        /// <summary>
        /// Wrapper method for <see cref="IChannel.LoadDataResource"/>
        /// <param name="firmware">Firmware</param>
        /// <param name="name">Name of data</param>
        /// </summary>
        Task LoadDataAsync(Stream firmware, string name);

        /// <summary>
        /// Unloads the loaded data.
        /// </summary>
        Task UnloadDataAsync();
    }
}
