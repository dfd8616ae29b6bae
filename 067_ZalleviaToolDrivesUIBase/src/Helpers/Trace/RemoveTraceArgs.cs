namespace Zallevia.Tool.Drives.UIBase.Helpers.Trace
{
    /// <summary>Describes which traces are removed.</summary>
    public enum RemoveTraceArgs
    {
        /// <summary>Only the selected trace.</summary>
        One = 0,

        /// <summary>All traces.</summary>
        All = 1,

        /// <summary>All traces except the selected one.</summary>
        AllButThis = 2
    }
}
