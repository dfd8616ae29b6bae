namespace Zallevia.Commissioning.DataModel.Modules.Drives.Interfaces.ExtendedProcessData
{
    /// <summary>
    /// Specifies the direction of the process channel
    /// </summary>
    public enum ProcessChannelType
    {
        /// <summary>
        /// The two directions each keep a separate list, byte size and fieldbus id.
        /// </summary>
        SentData,
        /// <summary>
        /// The direction opposite to SentData.
        /// </summary>
        ReceivedData
    }
}
