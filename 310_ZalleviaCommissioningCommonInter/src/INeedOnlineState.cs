namespace Zallevia.Commissioning.Common.Interfaces
{
    /// <summary>
    /// The online state dependent instances managers of the plug-ins push the state in.
    /// </summary>
    public interface INeedOnlineState
    {
        /// <summary>
        /// Whether the device is online; set from outside.
        /// </summary>
        bool IsOnline { get; set; }
    }
}
