namespace Zallevia.Scan.Protocol.Multicast
{
    /// <summary>
    /// Holds names of configuration settings.
    /// </summary>
    public class Definitions
    {
        /// <summary>
        /// Receive Buffer Size
        /// </summary>
        public const string KeyMcReceiveBufferSize = "MulticastReceiveBufferSize";
    }
}
