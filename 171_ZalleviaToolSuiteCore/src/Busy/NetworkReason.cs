using Zallevia.Connection.Contract.Device;
using Zallevia.ToolSuite.SDK.Busy;

namespace Zallevia.ToolSuite.Core.Busy
{
    /// <summary>
    /// Reason that can be used when working on a busy service with components with device connections.
    /// </summary>
    public class NetworkReason : AppReason
    {
        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        /// <param name="connectionString">The device connection string.</param>
        public NetworkReason(ConnectionString connectionString)
            : this(string.Empty, connectionString)
        {
        }

        /// <summary>
        /// Creates a new instance of this type.
        /// </summary>
        /// <param name="name">The my progress name.</param>
        /// <param name="connectionString">The device connection string.</param>
        public NetworkReason(string name, ConnectionString connectionString)
            : base(name, AppConstraints.FileOperations | AppConstraints.DeviceConnect)
        {
            // Besides the connection string, this reason always blocks file operations and device
            // connects.
            this.ConnectionString = connectionString;
        }
        
        /// <summary>
        /// Gets the device connection string.
        /// </summary>
        public ConnectionString ConnectionString { get; }
    }
}
