namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    /// <summary>
    /// The kind of a device description generation log entry.
    /// </summary>
    public enum LogType
    {
    }

    /// <summary>
    /// The resource a device description generation log entry is about.
    /// </summary>
    public enum LogResourceType
    {
    }
}
