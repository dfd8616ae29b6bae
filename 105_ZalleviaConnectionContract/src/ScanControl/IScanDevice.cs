using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.ScanControl
{
    /// <summary>
    /// Describes a scanned device.
    /// </summary>
    public interface IScanDevice
    {
        /// <summary>
        /// Name of the device
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Type of the device
        /// </summary>
        string Type { get; }

        /// <summary>
        /// Part number of the device
        /// </summary>
        string Partnumber { get; }

        /// <summary>
        /// Product key of the device
        /// </summary>
        string Productkey { get; }

        /// <summary>
        /// First connection string of the device
        /// </summary>
        ConnectionString FirstConnectionString { get; }
    }
}
