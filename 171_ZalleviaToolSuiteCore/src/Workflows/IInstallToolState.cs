namespace Zallevia.ToolSuite.Core.Workflows
{
    /// <summary>
    /// The install state of a tool that the install workflow sets while it waits
    /// (the repository view models show it).
    /// </summary>
    public interface IInstallToolState
    {
        bool IsWaiting { get; set; }

        bool IsLocal { get; set; }
    }
}
