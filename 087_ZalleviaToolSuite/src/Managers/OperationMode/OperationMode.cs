/*
 * Modes tracked by OperationModeManager, which starts every instance at Undefined.
 */
namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public enum OperationMode
    {
        Undefined,
        StartPage,
        Full,
        Project,
        Scan,
        PluginInstallation,
        ProjectClosing
    }
}
