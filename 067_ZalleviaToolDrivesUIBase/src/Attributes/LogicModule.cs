namespace Zallevia.Tool.Drives.UIBase.Attributes
{
    /// <summary>
    /// All LogicModule types of Custom Object Tables that can use the RecordTable control must be added here.
    /// </summary>
    public enum LogicModule
    {
        /// <summary>
        /// The RecordTable LM
        /// </summary>
        RecordTable,

        /// <summary>
        /// The LM of the RecordTransitionTable Control.
        /// </summary>
        RecordTransitionTable,

        /// <summary>
        /// The TraceChannels LM
        /// </summary>
        TraceChannelsTable,

        /// <summary>
        /// The DriveComponents LM
        /// </summary>
        DriveComponents,

        /// <summary>
        /// The LM of the ClosedLoopTable Control.
        /// </summary>
        ClosedLoopTable,

        /// <summary>
        /// The LM of the ProcessChannelsTable Control.
        /// </summary>
        ProcessChannels,

        /// <summary>
        /// New LogicModule types that use the RecordTable control must be added to this enum.
        /// Values are implicit, so inserting a member shifts the numbers of those after it.
        /// </summary>
        CamTable,

        // The names the drive configuration pages (063) give the drive components module
        DriveConfiguration = DriveComponents,
        Service = DriveComponents,
    }
}
