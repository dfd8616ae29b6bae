/*
 * Startup choices stored as text. An unparsable stored value reads back as Undefined.
 */
namespace Zallevia.ToolSuite.Managers.OperationMode
{
    public enum StartupMode
    {
        Undefined,
        Full,
        LastProject,
        NewProject,
        Scan
    }
}
