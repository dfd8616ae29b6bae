/*
 * Holds the default project path and checks a given project path, returning an error text through
 * the out parameter.
 */
namespace Zallevia.ToolSuite.Core.Managers.Settings
{
    public interface IPathManager
    {
        bool CheckAndCreateProjectPathIsValid(string path, out string error);

        string ProjectDefaultPath { get; set; }
    }
}
