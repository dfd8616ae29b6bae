/*
 * Three root node policies; Dynamic is the zero value and so the default.
 */
namespace Zallevia.ToolSuite.SDK.Data
{
    public enum RootNodePolicy
    {
        Dynamic,
        Always,
        Never
    }
}
