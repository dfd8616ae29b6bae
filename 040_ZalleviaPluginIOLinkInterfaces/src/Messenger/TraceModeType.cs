namespace Zallevia.Plugin.IOLink.Interfaces.Messenger
{
    /// <summary>
    /// Trace operating mode.
    /// </summary>
    public enum TraceModeType
    {
        /// <summary>
        /// Time-based IO-Link trace recording (on-device 10 ms cycles, readback).
        /// </summary>
        Timebased,

        /// <summary>
        /// Live trace mode: device pushes samples via SMI_Event; startLiveTrace / stopLiveTrace methods.
        /// </summary>
        Live
    }
}
