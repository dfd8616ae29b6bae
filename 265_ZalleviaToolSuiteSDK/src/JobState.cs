/*
 * Two job states; Idle is the zero value and so the default.
 */
namespace Zallevia.ToolSuite.SDK
{
    public enum JobState
    {
        Idle,
        Run
    }
}
