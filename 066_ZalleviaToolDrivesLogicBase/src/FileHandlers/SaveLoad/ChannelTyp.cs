namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.SaveLoad
{
    /// <summary>
    /// represents the type of a channel
    /// </summary>
    public enum ChannelTyp
    {
        /// <summary>
        /// Channel whose values were captured from the drive.
        /// </summary>
        RecordedChannel,
        /// <summary>
        /// Channel whose values are derived from other channels.
        /// </summary>
        ComputedChannel,
    }
}
