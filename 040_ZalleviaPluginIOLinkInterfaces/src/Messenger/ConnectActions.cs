namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    /// <summary>
    /// what action is necessary after device mismatch dialog
    /// </summary>
    public enum ConnectActions
    {
        /// <summary>
        /// Stay Offline
        /// </summary>
        StayOffline = 0,

        /// <summary>
        /// Connect
        /// </summary>
        Connect = 1,

        /// <summary>
        /// Apply And Connect
        /// </summary>
        ApplyAndConnect = 2
    }
}
