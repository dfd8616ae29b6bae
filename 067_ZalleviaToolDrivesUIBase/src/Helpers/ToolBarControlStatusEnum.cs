namespace Zallevia.Tool.Drives.UIBase.Helpers
{
    /// <summary>
    /// The values are ordered by rising severity, so their implicit numbers can be compared. None
    /// is 0 and the default.
    /// </summary>
    public enum ToolBarControlStatusEnum
    {
        /// <summary>
        /// None
        /// </summary>
        None,

        /// <summary>
        /// Info
        /// </summary>
        Info,

        /// <summary>
        /// Warning
        /// </summary>
        Warning,

        /// <summary>
        /// Error
        /// </summary>
        Error
    }
}
