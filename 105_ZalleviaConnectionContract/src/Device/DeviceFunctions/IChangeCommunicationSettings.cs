using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Communication settings could be changes with
    /// this device function.
    /// </summary>
    public interface IChangeCommunicationSettings : IDeviceFunction
    {
        /// <summary>
        /// Writes network settings contained within a connection string to the physical device.
        /// </summary>
        /// <param name="settings">All relevant settings for network connection of a physical device.</param>
        Task WriteCommunicationSettingsAsync(ConnectionString settings);
    }
}
