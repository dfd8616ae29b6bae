namespace Zallevia.Tool.Drives.Interfaces.Logic.ExtendedProcessData
{
    /// <summary>
    /// Selects whether a call works on sent or received channels.
    /// </summary>
    public enum ProcessChannelType
    {
        SentData = 0,
        ReceivedData = 1,
        // Short names the process channel wizard of the UI (067) uses
        Sent = SentData,
        Received = ReceivedData,
    }
}
