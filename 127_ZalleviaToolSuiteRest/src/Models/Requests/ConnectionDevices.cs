namespace Zallevia.ToolSuite.Rest.Models.Requests
{
    /// <summary>
    /// Names of the two devices to connect.
    /// </summary>
    public class ConnectionDevices
    {
        /// <summary>
        /// Device Name that should be connected.
        /// </summary>
        public string SourceDeviceName { get; set; }

        /// <summary>
        /// Device Name that should be connected.
        /// </summary>
        public string DestinationDeviceName { get; set; }
    }
}
