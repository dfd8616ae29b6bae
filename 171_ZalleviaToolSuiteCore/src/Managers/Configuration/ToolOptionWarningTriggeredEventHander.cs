/*
 * Handler signature for tool option warnings, taking the sender and the warning event arguments.
 */
namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public delegate void ToolOptionWarningTriggeredEventHander(object source, ToolOptionWaringTriggeredEventArgs args);
}
