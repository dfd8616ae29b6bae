/*
 * Result type for the PLC search, configuration, time and reboot calls.
 */
namespace ControlInterface
{
    public enum PLCScanResult
    {
        Failed,

        /// <summary>
        /// Positive
        /// </summary>
        OK,
    }
}
